/// <summary>
/// 背包里的一格：物品名和数量
/// </summary>
[System.Serializable]
public class Inventory
{
    public string GoodName;
    public int Amout;

    public Inventory(string GoodName, int Amout)
    {
        this.GoodName = GoodName;
        this.Amout = Amout;
    }
}
