/// <summary>
/// 存档点
/// </summary>
public enum SaverPoint
{
    AfterClass
}
