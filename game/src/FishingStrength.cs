/// <summary>
/// 抛竿力度
/// </summary>
public enum FishingStrength
{
    超完美,
    还不错,
    一般般,
    不给力
}
