/// <summary>
/// 游戏进度
/// </summary>
public enum TimeProcess
{
    第一年第一天,
    其他日子
}
