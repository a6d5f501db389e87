using System.Collections.Generic;

/// <summary>
/// 玩家的加成数值和已开启的功能
/// </summary>
[System.Serializable]
public class BuffValue
{
    /// <summary>
    /// Serialized by field name, so renaming a field drops its saved value.
    /// </summary>
    public List<string> 开启功能记录 = new List<string>();
    public float 浇水消耗 = 0;
    public float 作物自然生长量 = 0;
    public float 浇水效果 = 0;
}
