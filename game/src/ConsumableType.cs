/// <summary>
/// 消耗品类型
/// </summary>
public enum ConsumableType
{
    种子,
    肥料,
    试卷,
    食材
}
