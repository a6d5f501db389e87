/// <summary>
/// 种子：种下后长成 TargetVegetable，HealthNeed 为成熟所需养成度
/// </summary>
[System.Serializable]
public class Seed : Consumable
{
    public string TargetVegetable;
    public int HealthNeed;

    public Seed(string GoodName, string TargetVegetable, int HealthNeed) : base(GoodName, ConsumableType.种子, 0)
    {
        this.TargetVegetable = TargetVegetable;
        this.HealthNeed = HealthNeed;
    }
}
