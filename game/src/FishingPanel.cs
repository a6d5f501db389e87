using UnityEngine;

/// <summary>
/// 钓鱼：抛竿后放下鱼钩，鱼钩回到顶部时显示结果
/// </summary>
public class FishingPanel : MonoBehaviour
{
    public FishHook fishHook;
    public GetFishPanel getFishPanel;

    private bool isResultShown;

    /// <summary>
    /// 按当前鱼的难度摆好鱼钩，等待放钩按钮
    /// </summary>
    public void StartFishing3(FishingStrength fishingStrength)
    {
        isResultShown = false;
        getFishPanel.IsGetFish = false;
        getFishPanel.gameObject.SetActive(false);
        fishHook.IsGetFish = false;
        fishHook.SetHookAtBegginning(FishingManager.Instance.CurrentFishDifficulty);
        fishHook.gameObject.SetActive(true);
    }

    /// <summary>
    /// 只执行一次：停下鱼钩，显示结果，钓到的鱼放进背包
    /// </summary>
    public void ShowGetFishPanel()
    {
        if (isResultShown)
        {
            return;
        }
        isResultShown = true;
        fishHook.gameObject.SetActive(false);
        getFishPanel.gameObject.SetActive(true);
        if (getFishPanel.IsGetFish)
        {
            InventoryManager.Instance.GainGoodAndDisplay(FishingManager.Instance.CurrentFish, 1);
            DialogeManeger.Instance.ShowDialogueAndShowReward(WordType.Myword, "钓到了一条" + FishingManager.Instance.CurrentFish + "！", "我");
        }
    }
}
