/// <summary>
/// 作物生长阶段，数值从1到4依次排列
/// </summary>
public enum GrowStat
{
    种子期 = 1,
    发芽期 = 2,
    成长期 = 3,
    成熟期 = 4
}
