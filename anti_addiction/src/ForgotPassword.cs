/*
 * Fills the content text once in Awake with password-reset instructions, embedding SDKManager's
 * Email in a rich-text colour tag.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    public class ForgotPassword : MonoBehaviour
    {
        private void Awake()
        {
            Text content = Utils.GetChildrenComponent<Text>(this, "YouthModelContent");
            content.text = "若你需要重置时间锁或青少年模式的密码，请发送邮件至<color=#23c268>" + SDKManager.GetInstance().Email +
                           "</color>，主题命名为【游戏名+青少年模式密码重置】\n\n";
            // Each paragraph is appended with +=, so line order gives paragraph order.
            content.text += "邮件中请您上传本人手持身份证和写有“仅用于青少年模式密码重置”纸张的照片，要求本人、身份证和纸张在同一照片中，且字迹清晰可辨。\n\n";
            content.text += "您的资料仅用于密码重置申诉，申诉不会泄露您的个人信息，并会尽快为您处理。";
        }
    }
}
