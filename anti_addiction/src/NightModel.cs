/*
 * Shows the night curfew notice with hours from SDKManager, and its button posts Code.EXIT_GAME.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    public class NightModel : MonoBehaviour
    {
        private void Awake()
        {
            // The hours are concatenated as SDKManager returns them, with no formatting.
            Utils.GetChildrenComponent<Text>(this, "YouthModelContent").text =
                "为呵护青少年健康成长，在青少年模式下，晚上" + SDKManager.GetInstance().NightStartTime + "时至次日早" +
                SDKManager.GetInstance().NightEndTime + "时，无法进入游戏。";
            Utils.GetChildrenComponent<Button>(this, "YouthModelDefaultBtn").onClick.AddListener(OnClickDefault);
        }

        private void OnClickDefault()
        {
            SDKManager.GetInstance().PostMessage(Code.EXIT_GAME);
        }
    }
}
