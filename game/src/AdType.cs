/// <summary>
/// 广告位
/// </summary>
public enum AdType
{
    ActionPoint,
    Farm
}
