using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 显示一个背包格子：图片、名称和数量
/// </summary>
public class ShowGood : MonoBehaviour
{
    public Image GoodImg;
    public Text GoodNameText;
    public Text AmountText;
    public Inventory thisInventory;
    public bool isEmpty = true;

    public void SetShowGood(Inventory inventory)
    {
        thisInventory = inventory;
        isEmpty = inventory == null;
        if (isEmpty)
        {
            GoodImg.sprite = null;
            GoodNameText.text = "";
            AmountText.text = "";
            return;
        }
        GoodImg.sprite = GameManager.Instance.GetGoodImg(inventory.GoodName);
        GoodNameText.text = inventory.GoodName;
        UpdateDisplay();
    }

    public void UpdateDisplay()
    {
        AmountText.text = "×" + thisInventory.Amout;
    }
}
