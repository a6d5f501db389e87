using UnityEngine;
/// <summary>
/// Save-side snapshot of one crop. It keeps the seed by name, not by object, and has no watering
/// flag, so a reloaded crop always starts unwatered.
/// </summary>
[System.Serializable]
public class FarmVegetableSaver
{
    /// <summary>
    /// 生长天数
    /// </summary>
    public int GrowDay;
    /// <summary>
    /// 目标作物
    /// </summary>
    public string TargetVegetable;

    /// <summary>
    /// 种子
    /// </summary>
    public string SeedName;
    /// <summary>
    /// 作物养成度
    /// </summary>
    public int CurrentHealth;
    /// <summary>
    /// 肥料加成
    /// </summary>
    public int fertilizerEffect;
    /// <summary>
    /// 是否施肥
    /// </summary>
    public bool IsFetiliazed;
    /// <summary>
    /// 作物所处生长阶段
    /// </summary>
    public GrowStat growStat;
    /// <summary>
    /// 作物所处的菜地位置
    /// </summary>
    public int PosNum;

    /// <summary>
    /// Parameters go straight into the fields of the same meaning. The seed name is resolved back
    /// to a Seed when a FarmVegetable is built from this.
    /// </summary>
    public FarmVegetableSaver(int GrowDay, string TargetVegetable, string SeedName, int CurrentHealth, int fertiliazerEffect, bool IsFetiliazed,GrowStat growStat,int PosNum)
    {
        this.GrowDay = GrowDay;
        this.TargetVegetable = TargetVegetable;
        this.SeedName = SeedName;
        this.CurrentHealth = CurrentHealth;
        this.fertilizerEffect = fertiliazerEffect;
        this.IsFetiliazed = IsFetiliazed;
        this.growStat = growStat;
        this.PosNum = PosNum;
    }
}
