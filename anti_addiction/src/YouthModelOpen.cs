/*
 * Shows the time-lock and night rules in effect once youth mode is on, with text built in Awake
 * from SDKManager. The back button hands control to SDKManager.InitYouthModel, not to the page
 * stack.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    public class YouthModelOpen : MonoBehaviour
    {
        private void Awake()
        {
            Text content = Utils.GetChildrenComponent<Text>(this, "YouthModelContent");
            // Shows the same PlayTime as the intro and pause screens.
            content.text = "开启青少年模式后，将自动开启时间锁，时间锁为" + SDKManager.GetInstance().PlayTime +
                           "个小时。单日使用时长超过限制时间，需输入密码才能继续使用。\n\n";
            // Uses the same night hours as the intro and curfew screens.
            content.text += "青少年模式下，每日晚" + SDKManager.GetInstance().NightStartTime + "时至次日早" +
                            SDKManager.GetInstance().NightEndTime + "时无法进入游戏。";
            Utils.GetChildrenComponent<Button>(this, "YouthModelBackBtn").onClick.AddListener(OnClickBack);
        }

        private void OnClickBack()
        {
            SDKManager.GetInstance().InitYouthModel();
        }
    }
}
