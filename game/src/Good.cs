/// <summary>
/// 物品
/// </summary>
[System.Serializable]
public class Good
{
    public string GoodName;

    public Good(string GoodName)
    {
        this.GoodName = GoodName;
    }
}
