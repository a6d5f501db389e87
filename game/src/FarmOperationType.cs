/// <summary>
/// 菜地作业
/// </summary>
public enum FarmOperationType
{
    播种,
    浇水,
    收获,
    施肥,
    铲除
}
