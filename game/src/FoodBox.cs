using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 食堂做菜的食材框
/// </summary>
public class FoodBox : MonoBehaviour
{
    public Text FoodText;
    public CookingMode cookingMode;
    public List<Inventory> CookingMetials = new List<Inventory>();

    public void ReSetFoodBox(CookingMode cookingMode)
    {
        this.cookingMode = cookingMode;
        CookingMetials.Clear();
        UpdateDisplay();
    }

    /// <summary>
    /// 从背包选一种食材，放一个进食材框
    /// </summary>
    public void AddCookingMetial()
    {
        UIPanelManager.Instantce.ShowSelectOneTypeGoodPanel(InventoryManager.Instance.GetOneTypeInventory(ConsumableType.食材), (Inventory inventory) =>
        {
            if (InventoryManager.Instance.LoseGood(inventory, 1))
            {
                Inventory metial = CookingMetials.Find(m => m.GoodName == inventory.GoodName);
                if (metial == null)
                {
                    CookingMetials.Add(new Inventory(inventory.GoodName, 1));
                }
                else
                {
                    metial.Amout++;
                }
                UpdateDisplay();
            }
        }, "选择食材", null);
    }

    /// <summary>
    /// 把框里的食材全部还回背包
    /// </summary>
    public void ReturnAllCookingMetial()
    {
        foreach (Inventory metial in CookingMetials)
        {
            InventoryManager.Instance.GainGood(metial.GoodName, metial.Amout);
        }
        CookingMetials.Clear();
        UpdateDisplay();
    }

    void UpdateDisplay()
    {
        List<string> names = CookingMetials.ConvertAll(m => m.GoodName + "×" + m.Amout);
        FoodText.text = string.Join("，", names);
    }
}
