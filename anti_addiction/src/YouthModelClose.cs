/*
 * Turns youth mode off once the current password checks out: an empty password is saved, the
 * countdown stopped and every youth-mode panel closed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    internal class YouthModelClose : MonoBehaviour
    {
        private YouthModelPages pages;
        private InputField input;

        private void Awake()
        {
            pages = GetComponentInParent<YouthModelPages>();
            input = Utils.GetChildrenComponent<InputField>(this, "YouthModelInput");
            Utils.GetChildrenComponent<Button>(this, "YouthModelDefaultBtn").onClick.AddListener(OnClickDefault);
        }

        private void OnClickDefault()
        {
            // The field is emptied on both outcomes so the typed password is not left showing.
            if (SDKManager.GetInstance().VerifyPassword(input.text))
            {
                input.text = "";
                // Runs only after VerifyPassword succeeds, so the old password is checked before
                // it is replaced with "".
                SDKManager.GetInstance().SavePassword("");
                SDKManager.GetInstance().StopCountdown();
                pages.CloseAllPanels();
            }
            else
            {
                input.text = "";
                UIManager.GetInstance().ShowToast("密码输入错误，请重试");
            }
        }
    }
}
