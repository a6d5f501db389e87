using UnityEngine;

/// <summary>
/// 鱼表和当前上钩的鱼；抛竿越好，越可能钓到难钓的鱼
/// </summary>
public class FishingManager : MonoBehaviour
{
    public static FishingManager Instance;
    public string[] FishNames = { "小鲫鱼", "鲤鱼", "草鱼", "大青鱼" };
    public FishDifficulty[] FishDifficulties = { FishDifficulty.Easy, FishDifficulty.Nomal, FishDifficulty.Hard, FishDifficulty.VeryHard };
    public string CurrentFish;
    public FishDifficulty CurrentFishDifficulty;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// quality 为1时每种鱼机会相同，越小越只能钓到表前面的容易的鱼
    /// </summary>
    public void GenerateCurrentFish(float quality)
    {
        int index = Mathf.Clamp((int)(UnityEngine.Random.value * quality * FishNames.Length), 0, FishNames.Length - 1);
        CurrentFish = FishNames[index];
        CurrentFishDifficulty = FishDifficulties[index];
    }
}
