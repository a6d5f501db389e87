/// <summary>
/// 玩家属性
/// </summary>
public enum PlayerPropertyType
{
    农
}
