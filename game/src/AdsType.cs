/// <summary>
/// 广告按钮的奖励类型
/// </summary>
public enum AdsType
{
    获得体力,
    获得生长值,
    直接获得鱼
}
