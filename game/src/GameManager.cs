using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏的开始、存档读档和每天的结束
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public const string 存档键 = "AfterClassSave";
    public BlackCover blackCover;
    public AfterClass afterClass;
    public ArrangeReviewPanel arrangeReviewPanel;
    public List<StudentInfo> StudentList = new List<StudentInfo>
    {
        new StudentInfo("小明", 50, 10),
        new StudentInfo("小红", 50, 10),
        new StudentInfo("小刚", 50, 10),
        new StudentInfo("小丽", 50, 10),
    };
    public GameTimer Timer = new GameTimer();
    public bool isFastGrowAdsAppear = true;
    public List<AdsType> AdsRecord = new List<AdsType>();
    /// <summary>
    /// 最后一次领取每年礼物的年份
    /// </summary>
    public int GiftYear = 0;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 有存档时读档并从课后继续，否则从第一年第一天的课程安排开始
    /// </summary>
    private void Start()
    {
        if (PlayerPrefs.HasKey(存档键))
        {
            LoadGame();
            blackCover.ShowBlackImmedialy();
            afterClass.SetAfterClass();
            afterClass.ShowLoadGame();
            StartCoroutine(blackCover.uIAnimation.FadeOut(0.5f));
        }
        else
        {
            arrangeReviewPanel.ShowArrangeReviewPanel();
        }
    }

    public void AfterClassSave()
    {
        GameSaver saver = new GameSaver();
        saver.Timer = Timer;
        saver.ActionPoint = Player.Instance.ActionPoint;
        saver.buffValue = Player.Instance.buffValue;
        saver.PropertyExperience = Player.Instance.PropertyExperience;
        saver.Inventory = InventoryManager.Instance.Inventory;
        saver.StudentList = StudentList;
        saver.GiftYear = GiftYear;
        foreach (FarmVegetable v in FarmManager.Instance.farmVegetables)
        {
            saver.FarmVegetables.Add(new FarmVegetableSaver(v.GrowDay, v.TargetVegetable, v.seed.GoodName, v.CurrentHealth, v.fertilizerEffect, v.isFetilizered, v.growStat, v.PosNum));
        }
        PlayerPrefs.SetString(存档键, JsonUtility.ToJson(saver));
        PlayerPrefs.Save();
    }

    private void LoadGame()
    {
        GameSaver saver = JsonUtility.FromJson<GameSaver>(PlayerPrefs.GetString(存档键));
        Timer = saver.Timer;
        Player.Instance.ActionPoint = saver.ActionPoint;
        Player.Instance.buffValue = saver.buffValue;
        Player.Instance.PropertyExperience = saver.PropertyExperience;
        InventoryManager.Instance.Inventory = saver.Inventory;
        StudentList = saver.StudentList;
        GiftYear = saver.GiftYear;
        FarmManager.Instance.farmVegetables.Clear();
        foreach (FarmVegetableSaver v in saver.FarmVegetables)
        {
            FarmManager.Instance.farmVegetables.Add(new FarmVegetable(v));
        }
    }

    /// <summary>
    /// 每个游戏年只送一次礼物，送出后存档
    /// </summary>
    public void CheckEverYearGift(SaverPoint saverPoint)
    {
        if (GiftYear >= Timer.Year)
        {
            return;
        }
        GiftYear = Timer.Year;
        InventoryManager.Instance.GainGoodAndDisplay("作业本", 3);
        InventoryManager.Instance.GainGoodAndDisplay("试卷", 3);
        DialogeManeger.Instance.ShowDialogueAndShowReward(WordType.Myword, "新学年到了，学校送来了这一年的教学用品。", "我");
        AfterClassSave();
    }

    public void AdsIsShown(AdsType adsType)
    {
        AdsRecord.Add(adsType);
        if (adsType == AdsType.获得生长值)
        {
            isFastGrowAdsAppear = false;
        }
    }

    public Sprite GetGoodImg(string goodName)
    {
        return Resources.Load<Sprite>("ArtsResources/Goods/" + goodName);
    }

    /// <summary>
    /// 一天结束：天黑，作物生长，体力回满，第二天的课程安排
    /// </summary>
    public void DayEnd()
    {
        StartCoroutine(DoDayEnd());
    }

    IEnumerator DoDayEnd()
    {
        yield return StartCoroutine(blackCover.ShowNightToDay(0.5f));
        afterClass.SelectStudentComfirm.gameObject.SetActive(false);
        afterClass.gameObject.SetActive(false);
        FarmManager.Instance.DayGone();
        if (Timer.NextDay())
        {
            FarmManager.Instance.NewGameYear();
        }
        Player.Instance.ActionPointRecover(Player.Instance.MaxActionPoint);
        isFastGrowAdsAppear = true;
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(blackCover.uIAnimation.FadeOut(0.5f));
        arrangeReviewPanel.ShowArrangeReviewPanel();
    }
}
