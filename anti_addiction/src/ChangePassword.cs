/*
 * Runs a three-step change of the youth-mode password: check the current one, enter a new one,
 * then repeat it. The private State property drives the screen, and every assignment clears the
 * input and resets the title and the tip and forgot-button visibility. The confirm button
 * dispatches on State. The back button steps State back by one value, or at the first step returns
 * to the previous panel. Only a repeat that matches the first new entry reaches
 * SDKManager.SavePassword.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    internal class ChangePassword : MonoBehaviour
    {
        private static readonly string CHANGE_PASSWORD = "修改密码";
        private static readonly string NEW_PASSWORD = "请输入新密码";
        private static readonly string AGAIN_PASSWORD = "再次输入新密码";

        private YouthModelPages pages;
        private InputField input;
        private Text title;
        private Text tip;
        private Button forgotBtn;

        /// <summary>
        /// Always written through State, never directly, so the input, title and buttons stay in
        /// step with the step.
        /// </summary>
        private StateType state;
        private StateType State
        {
            get { return state; }
            set
            {
                state = value;
                // Clearing on every change keeps an entry from carrying over: after a correct
                // current password, the new-password field starts empty.
                input.text = "";
                // AGAIN has no case of its own and falls to default.
                switch (state)
                {
                    case StateType.VERIFY:
                        title.text = CHANGE_PASSWORD;
                        tip.gameObject.SetActive(true);
                        forgotBtn.gameObject.SetActive(true);
                        break;
                    case StateType.NEW:
                        title.text = NEW_PASSWORD;
                        tip.gameObject.SetActive(false);
                        forgotBtn.gameObject.SetActive(false);
                        break;
                    default:
                        title.text = AGAIN_PASSWORD;
                        tip.gameObject.SetActive(false);
                        forgotBtn.gameObject.SetActive(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Holds the first new entry between the NEW and AGAIN steps.
        /// </summary>
        private string password;

        private void Awake()
        {
            pages = GetComponentInParent<YouthModelPages>();
            input = Utils.GetChildrenComponent<InputField>(this, "YouthModelInput");
            Button defaultBtn = Utils.GetChildrenComponent<Button>(this, "YouthModelDefaultBtn");
            Button backBtn = Utils.GetChildrenComponent<Button>(this, "YouthModelBackBtn");
            title = Utils.GetChildrenComponent<Text>(this, "YouthModelTitle");
            tip = Utils.GetChildrenComponent<Text>(this, "YouthModelTip");
            forgotBtn = Utils.GetChildrenComponent<Button>(this, "YouthModelForgotBtn");

            // Must run after the lookups above, because the setter writes to input, title, tip and
            // forgotBtn.
            State = StateType.VERIFY;
            defaultBtn.onClick.AddListener(OnClickDefault);
            backBtn.onClick.AddListener(OnClickBack);
        }

        private void OnClickBack()
        {
            // At the first step, leaving resets to VERIFY, which also clears anything typed.
            if (State == StateType.VERIFY)
            {
                pages.OpenPreviousPanel();
                State = StateType.VERIFY;
            }
            else
            {
                // Relies on the enum order: AGAIN goes back to NEW and NEW to VERIFY. The stored
                // first entry is kept but is overwritten at the next NEW confirm.
                State--;
            }
        }

        private void OnClickDefault()
        {
            switch (State)
            {
                case StateType.VERIFY:
                    if (SDKManager.GetInstance().VerifyPassword(input.text))
                    {
                        // Only a correct current password unlocks the new-password steps; a wrong
                        // one leaves State at VERIFY.
                        State = StateType.NEW;
                    }
                    else
                    {
                        input.text = "";
                        UIManager.GetInstance().ShowToast("密码输入错误，请重试");
                    }

                    break;
                case StateType.NEW:
                    // The first entry is kept only in memory; nothing is saved until the repeat
                    // matches. An empty entry stands for youth mode off, so it is refused.
                    if (input.text == "")
                    {
                        UIManager.GetInstance().ShowToast("密码不能为空");
                        break;
                    }
                    password = input.text;
                    State = StateType.AGAIN;
                    break;
                default:
                    // The first entry is never empty here: the NEW step refuses it.
                    if (password == input.text)
                    {
                        SDKManager.GetInstance().SavePassword(password);
                        pages.OpenPreviousPanel();
                        // Resetting after leaving means the panel starts again at verification the
                        // next time it is shown.
                        State = StateType.VERIFY;
                    }
                    else
                    {
                        // A mismatch keeps State at AGAIN, so only the repeat is retyped and the
                        // first entry stays.
                        input.text = "";
                        UIManager.GetInstance().ShowToast("与第一次输入密码不一致");
                    }

                    break;
            }
        }

        /// <summary>
        /// The declaration order is relied on by State-- in OnClickBack.
        /// </summary>
        private enum StateType
        {
            VERIFY,
            NEW,
            AGAIN
        }
    }
}
