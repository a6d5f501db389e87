using System.Collections.Generic;

/// <summary>
/// 课后存档：时间、玩家、背包、学生、作物和每年礼物的记录
/// </summary>
[System.Serializable]
public class GameSaver
{
    public GameTimer Timer;
    public int ActionPoint;
    public BuffValue buffValue;
    public int[] PropertyExperience;
    public List<Inventory> Inventory;
    public List<StudentInfo> StudentList;
    public List<FarmVegetableSaver> FarmVegetables = new List<FarmVegetableSaver>();
    public int GiftYear;
}
