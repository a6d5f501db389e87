/*
 * Shows the hint panel for the current farm operation, with or without a preview of the chosen
 * item, and slides it in from below by 250 units over half a second. Closing it hands control back
 * to FarmPanel, which ends the operation.
 */
using UnityEngine;
using UnityEngine.UI;

public class FarmOperatePanel : MonoBehaviour
{
    public Text Content;

    public FarmPanel farmPanel;

    public ShowGood showGood;

    public UIAnimation Animator;

    /// <summary>
    /// 带有显示物品信息的操作菜单
    /// </summary>
    /// <param name="inventory"></param>
    /// <param name="Content"></param>
    public void SetFarmOperatePanel(Inventory inventory, string Content)
    {
        this.gameObject.SetActive(true);
        showGood.gameObject.SetActive(true);
        showGood.SetShowGood(inventory);
        this.Content.text = Content;
        StartCoroutine(Animator.MoveInFixDistance(MoveInDerection.从下, 0.5f, 250f));
    }

    public void SetFarmOperatePanel( string Content)
    {
        this.gameObject.SetActive(true);
        showGood.gameObject.SetActive(false);
        this.Content.text = Content;
        StartCoroutine(Animator.MoveInFixDistance(MoveInDerection.从下, 0.5f, 250f));
    }

    public void UpdateDisplay()
    {
        // Only the inventory overload shows the preview, so only that case needs refreshing here.
        if (showGood.gameObject.activeSelf)
        {
            showGood.UpdateDisplay();
        }
    }

    public void CloseThis()
    {
        farmPanel.CloseCurrentOperation();
    }
}
