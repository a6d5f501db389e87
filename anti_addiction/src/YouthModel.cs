/*
 * Builds the youth-mode introduction text in Awake from SDKManager's PlayTime and night hours. It
 * wires no buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    public class YouthModel : MonoBehaviour
    {
        private void Awake()
        {
            Text content = Utils.GetChildrenComponent<Text>(this, "YouthModelContent");
            content.text = "为呵护未成年人健康成长，游戏内特别推出青少年模式，该模式下可限制游戏时长等，请监护人主动选择，并设置监护密码。\n\n";
            // This screen shows PlayTime as the lock length, as YouthModelOpen and PauseGame
            // do.
            content.text += "开启青少年模式后，将自动开启时间锁，时间锁为" + SDKManager.GetInstance().PlayTime + "小时。单日使用时长超过限制时间，需输入密码才能继续使用。\n\n";
            // The night window reads as the start hour in the evening to the end hour next
            // morning, in the order SDKManager returns them.
            content.text += "青少年模式下，每日晚" + SDKManager.GetInstance().NightStartTime + "时至次日早" + SDKManager.GetInstance().NightEndTime + "时无法进入游戏。\n\n";
            content.text += "开启青少年模式，需先设置独立密码，如忘记密码可通过申诉重置密码。";
        }
    }
}
