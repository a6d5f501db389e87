/// <summary>
/// 课程类型
/// </summary>
public enum SelectCourseType
{
    复习,
    小测验
}
