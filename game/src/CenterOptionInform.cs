using System;

/// <summary>
/// 对话后居中显示的一个选项：名称、两个数值（为0时不显示）和点击后的行动
/// </summary>
public class CenterOptionInform
{
    public string OptionName;
    public int Value1;
    public int Value2;
    public Action OnClick;

    /// <summary>
    /// Value1 and Value2 set to 0 are not displayed, so 0 means "no value", not a shown zero.
    /// </summary>
    public CenterOptionInform(string OptionName, int Value1, int Value2, Action OnClick)
    {
        this.OptionName = OptionName;
        this.Value1 = Value1;
        this.Value2 = Value2;
        this.OnClick = OnClick;
    }
}
