/// <summary>
/// 鱼的难度
/// </summary>
public enum FishDifficulty
{
    Easy,
    Nomal,
    Hard,
    VeryHard
}
