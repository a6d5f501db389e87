/// <summary>
/// 学生信息
/// </summary>
[System.Serializable]
public class StudentInfo
{
    public string Name;
    public int 心情;
    public int 知识;

    public StudentInfo(string Name, int 心情, int 知识)
    {
        this.Name = Name;
        this.心情 = 心情;
        this.知识 = 知识;
    }
}
