/// <summary>
/// 移入方向
/// </summary>
public enum MoveInDerection
{
    从下,
    从右
}
