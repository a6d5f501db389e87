/// <summary>
/// 做菜模式
/// </summary>
public enum CookingMode
{
    普通
}
