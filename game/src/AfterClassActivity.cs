/// <summary>
/// 课外活动
/// </summary>
public enum AfterClassActivity
{
    谈话,
    补习
}
