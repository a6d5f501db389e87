/// <summary>
/// 消耗品，EffectValue 为使用效果（例如肥料加成）
/// </summary>
[System.Serializable]
public class Consumable : Good
{
    public ConsumableType ConsumableType;
    /// <summary>
    /// Its meaning depends on ConsumableType. For fertiliser it is the value passed to FertilizeIt.
    /// </summary>
    public int EffectValue;

    public Consumable(string GoodName, ConsumableType ConsumableType, int EffectValue) : base(GoodName)
    {
        this.ConsumableType = ConsumableType;
        this.EffectValue = EffectValue;
    }
}
