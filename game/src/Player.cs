using UnityEngine;

/// <summary>
/// 玩家：体力、加成和属性经验
/// </summary>
public class Player : MonoBehaviour
{
    public static Player Instance;
    public const int 施肥所需农经验 = 20;
    public int MaxActionPoint = 100;
    public int ActionPoint = 100;
    public BuffValue buffValue = new BuffValue();
    /// <summary>
    /// 各属性的经验，按 PlayerPropertyType 的值存放，JsonUtility 才能存档
    /// </summary>
    public int[] PropertyExperience = new int[System.Enum.GetValues(typeof(PlayerPropertyType)).Length];

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 体力足够时扣除并返回 true，否则提示体力不足
    /// </summary>
    public bool TryConsumAction(int value)
    {
        if (ActionPoint < value)
        {
            UIPanelManager.Instantce.ShowGlobalMessage("体力不足");
            return false;
        }
        ActionPoint -= value;
        return true;
    }

    public void ActionPointRecover(int value)
    {
        ActionPoint = Mathf.Clamp(ActionPoint + value, 0, MaxActionPoint);
    }

    /// <summary>
    /// 获得属性经验，isShow 时在下一次奖励显示中列出；农经验够了就学会施肥
    /// </summary>
    public void GainPlayerPropertyExperience(PlayerPropertyType type, int value, bool isShow)
    {
        PropertyExperience[(int)type] += value;
        if (isShow)
        {
            DialogeManeger.Instance.AddReward(type + "经验+" + value);
        }
        if (type == PlayerPropertyType.农 && PropertyExperience[(int)type] >= 施肥所需农经验 && !buffValue.开启功能记录.Contains("施肥"))
        {
            buffValue.开启功能记录.Add("施肥");
        }
    }
}
