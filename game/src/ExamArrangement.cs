using UnityEngine;

/// <summary>
/// 选择小测验用的试卷
/// </summary>
public class ExamArrangement : MonoBehaviour
{
    public ShowGood showGood;

    public void SetThisOriginal()
    {
        showGood.SetShowGood(null);
    }

    public void SelectPaper()
    {
        SoundManager.Instance.PlayComfirmSound();
        // Only exam-paper inventory is offered. The chosen paper is shown in showGood.
        UIPanelManager.Instantce.ShowSelectOneTypeGoodPanel(InventoryManager.Instance.GetOneTypeInventory(ConsumableType.试卷),
            (Inventory inventory) => { showGood.SetShowGood(inventory); }, "选择试卷", null);
    }
}
