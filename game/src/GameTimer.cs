/// <summary>
/// 游戏时间：第几年第几天
/// </summary>
[System.Serializable]
public class GameTimer
{
    public const int 每年天数 = 30;
    public int Year = 1;
    public int Day = 1;

    public TimeProcess GetCurrentDayTimeProcess()
    {
        if (Year == 1 && Day == 1)
        {
            return TimeProcess.第一年第一天;
        }
        return TimeProcess.其他日子;
    }

    /// <summary>
    /// 进入下一天，进入新的一年时返回 true
    /// </summary>
    public bool NextDay()
    {
        Day++;
        if (Day > 每年天数)
        {
            Day = 1;
            Year++;
            return true;
        }
        return false;
    }
}
