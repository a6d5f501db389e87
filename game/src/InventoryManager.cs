using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 背包和物品表
/// </summary>
public class InventoryManager : MonoBehaviour
{
    public static InventoryManager Instance;

    [System.NonSerialized]
    public List<Good> GoodList = new List<Good>
    {
        new Good("作业本"),
        new Good("活动器材"),
        new Consumable("试卷", ConsumableType.试卷, 0),
        new Seed("白菜种子", "白菜", 90),
        new Seed("萝卜种子", "萝卜", 120),
        new Consumable("肥料", ConsumableType.肥料, 5),
        new Consumable("白菜", ConsumableType.食材, 0),
        new Consumable("萝卜", ConsumableType.食材, 0),
        new Consumable("小鲫鱼", ConsumableType.食材, 0),
        new Consumable("鲤鱼", ConsumableType.食材, 0),
        new Consumable("草鱼", ConsumableType.食材, 0),
        new Consumable("大青鱼", ConsumableType.食材, 0),
    };

    public List<Inventory> Inventory = new List<Inventory>
    {
        new Inventory("白菜种子", 5),
        new Inventory("萝卜种子", 3),
        new Inventory("肥料", 2),
        new Inventory("试卷", 3),
    };

    private void Awake()
    {
        Instance = this;
    }

    public Good GetGood(string goodName)
    {
        return GoodList.Find(g => g.GoodName == goodName);
    }

    public Inventory GetInventory(string goodName)
    {
        return Inventory.Find(i => i.GoodName == goodName);
    }

    public List<Inventory> GetOneTypeInventory(ConsumableType type)
    {
        return Inventory.FindAll(i => GetGood(i.GoodName) is Consumable c && c.ConsumableType == type);
    }

    public void GainGood(string goodName, int n)
    {
        Inventory inventory = GetInventory(goodName);
        if (inventory == null)
        {
            Inventory.Add(new Inventory(goodName, n));
        }
        else
        {
            inventory.Amout += n;
        }
    }

    /// <summary>
    /// 获得物品，并在下一次奖励显示中列出
    /// </summary>
    public void GainGoodAndDisplay(string goodName, int n)
    {
        GainGood(goodName, n);
        DialogeManeger.Instance.AddReward(goodName + "×" + n);
    }

    public bool ContainGood(string goodName, int n)
    {
        Inventory inventory = GetInventory(goodName);
        return inventory != null && inventory.Amout >= n;
    }

    public bool LoseGood(string goodName, int n)
    {
        return LoseGood(GetInventory(goodName), n);
    }

    /// <summary>
    /// 数量不够时什么都不改变并返回 false；用完的格子移出背包
    /// </summary>
    public bool LoseGood(Inventory inventory, int n)
    {
        if (inventory == null || inventory.Amout < n)
        {
            return false;
        }
        inventory.Amout -= n;
        if (inventory.Amout == 0)
        {
            Inventory.Remove(inventory);
        }
        return true;
    }
}
