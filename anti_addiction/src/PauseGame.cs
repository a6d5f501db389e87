/*
 * Screen for when the day's play time is used up. Its text quotes PlayTime, the close button posts
 * Code.EXIT_GAME, and the confirm button takes the password to keep playing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    internal class PauseGame : MonoBehaviour
    {
        private YouthModelPages pages;
        private InputField input;

        private void Awake()
        {
            pages = GetComponentInParent<YouthModelPages>();
            input = Utils.GetChildrenComponent<InputField>(this, "YouthModelInput");
            Button defaultBtn = Utils.GetChildrenComponent<Button>(this, "YouthModelDefaultBtn");
            Button closeButn = Utils.GetChildrenComponent<Button>(this, "YouthModelCloseBtn");
            Utils.GetChildrenComponent<Text>(this, "YouthModelTip").text =
                "今日你已累计使用" + SDKManager.GetInstance().PlayTime +
                "小时。根据青少年模式规则，今日无法继续使用，或由监护人输入密码后继续使用，合理安排使用时间。";

            defaultBtn.onClick.AddListener(OnClickDefault);
            closeButn.onClick.AddListener(OnClickClose);
        }

        private void OnClickClose()
        {
            // Cleared before posting the exit so the typed password does not stay in the field.
            input.text = "";
            SDKManager.GetInstance().PostMessage(Code.EXIT_GAME);
        }

        private void OnClickDefault()
        {
            // On a correct password the timer is cleared, the countdown restarted and youth mode
            // initialised again, in that order. The field is emptied on both outcomes.
            if (SDKManager.GetInstance().VerifyPassword(input.text))
            {
                input.text = "";
                SDKManager.GetInstance().ClearTimer();
                SDKManager.GetInstance().RunCountdown();
                SDKManager.GetInstance().InitYouthModel();
            }
            else
            {
                input.text = "";
                UIManager.GetInstance().ShowToast("密码输入错误，请重试");
            }
        }
    }
}
