/// <summary>
/// 对话类型
/// </summary>
public enum WordType
{
    Myword
}
