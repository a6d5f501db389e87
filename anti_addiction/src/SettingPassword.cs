/*
 * Sets the youth-mode password in two steps, enter then confirm, and so turns the mode on. The
 * State property clears the input and switches the title on every change. On a matching confirm
 * the password is saved, the timer cleared and restarted, and the YouthModelOpen panel opened.
 * Back returns from CONFIRM to SET, or from SET to the previous panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    internal class SettingPassword : MonoBehaviour
    {
        private static readonly string SET_PASSWORD = "设置密码";
        private static readonly string CONFIRM_PASSWORD = "确认密码";

        private YouthModelPages pages;
        private InputField input;
        private Text title;

        /// <summary>
        /// The SET step refuses an empty entry, so CONFIRM always compares against a non-empty
        /// first entry.
        /// </summary>
        private string password = "";
        private StateType state;

        private StateType State
        {
            get { return state; }
            set
            {
                state = value;
                input.text = "";
                if (state == StateType.SET)
                    title.text = SET_PASSWORD;
                else
                    title.text = CONFIRM_PASSWORD;
            }
        }

        private void Awake()
        {
            pages = GetComponentInParent<YouthModelPages>();
            input = Utils.GetChildrenComponent<InputField>(this, "YouthModelInput");
            Button defaultBtn = Utils.GetChildrenComponent<Button>(this, "YouthModelDefaultBtn");
            Button backBtn = Utils.GetChildrenComponent<Button>(this, "YouthModelBackBtn");
            title = Utils.GetChildrenComponent<Text>(this, "YouthModelTitle");

            // Must follow the lookups, since the setter writes to input and title.
            State = StateType.SET;
            defaultBtn.onClick.AddListener(OnClickDefault);
            backBtn.onClick.AddListener(OnClickBack);
        }

        private void OnClickDefault()
        {
            if (State == StateType.CONFIRM)
            {
                // A mismatch keeps State at CONFIRM and only empties the field, so just the repeat
                // is retyped.
                if (input.text == password)
                {
                    // Saved before the timer calls, then the panel switches.
                    SDKManager.GetInstance().SavePassword(password);
                    SDKManager.GetInstance().ClearTimer();
                    SDKManager.GetInstance().RunCountdown();
                    pages.OpenPanelByName("YouthModelOpen");
                    // Reset so the panel opens at SET again next time.
                    State = StateType.SET;
                }
                else
                {
                    input.text = "";
                    UIManager.GetInstance().ShowToast("与第一次输入密码不一致");
                }
            }
            else if (input.text == "")
            {
                // An empty password stands for youth mode off, so it cannot be set.
                UIManager.GetInstance().ShowToast("密码不能为空");
            }
            else
            {
                // Kept only in memory until the confirm matches.
                password = input.text;
                State = StateType.CONFIRM;
            }
        }

        private void OnClickBack()
        {
            if (State == StateType.CONFIRM)
            {
                // The setter clears the field. The first entry stays but is replaced at the next
                // SET confirm.
                State = StateType.SET;
            }
            else
            {
                pages.OpenPreviousPanel();
                State = StateType.SET;
            }
        }

        private enum StateType
        {
            SET,
            CONFIRM
        }
    }
}
