using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 选择学生的确认板：活动说明、体力消耗和需要的物品
/// </summary>
public class SelectStudentComfirmBoard : MonoBehaviour
{
    public Text TitleText;
    public Text DescriptionText;
    public Text CostText;
    public Text TipText;
    public GameObject GoodConsumBox;
    public Image GoodImg;
    public Text GoodNumText;

    private Inventory consumInventory;

    public void SetSelectStudentComfirmBoard(string title, string description, int cost, string tip)
    {
        TitleText.text = title;
        DescriptionText.text = description;
        CostText.text = "体力消耗" + cost;
        TipText.text = tip;
    }

    public void ShowGoodConsumBox(Inventory inventory)
    {
        consumInventory = inventory;
        GoodImg.sprite = GameManager.Instance.GetGoodImg(inventory.GoodName);
        GoodConsumBox.SetActive(true);
        SetGoodConsumNum(0);
    }

    /// <summary>
    /// 显示需要的数量和拥有的数量
    /// </summary>
    public void SetGoodConsumNum(int num)
    {
        GoodNumText.text = num + "/" + consumInventory.Amout;
    }
}
