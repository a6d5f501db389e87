using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Describes a scheduled exam: the paper item name and how many papers (CourseNo) it uses.
/// </summary>
public struct ReviewInfo
{
    public SelectCourseType selectCourseType;
    /// <summary>
    /// 试卷物品
    /// </summary>
    public string PaperName;
    public int CourseNo;
    public ReviewInfo(SelectCourseType selectCourseType, string PaperName, int CourseNo)
    {
        this.selectCourseType = selectCourseType;
        this.PaperName = PaperName;
        this.CourseNo = CourseNo;

    }
}

public class AfterClass : MonoBehaviour
{
    /// <summary>
    /// Filled by index from GameManager.Instance.StudentList, so this list needs at least as many
    /// entries as there are students.
    /// </summary>
    public List<MorningStudentDisplay> StudentList;//点击时间上的面板
    public UIAnimation Options;
    public UIAnimation SelectStudentComfirm;
    private List<MorningStudentDisplay> CurrentSelectStudent = new List<MorningStudentDisplay>();
    private AfterClassActivity CurrentSelectActivity;
    public OutsideActivityPanel activityPanel;

    public void SetAfterClass()
    {
        gameObject.SetActive(true);
        int index = 0;
        foreach (var student in GameManager.Instance.StudentList)
        {
            StudentList[index].SetMorningStudentDisplay(student);
            index++;
        }

    }


    public void ShowOptions()
    {
        if (GameManager.Instance.Timer.GetCurrentDayTimeProcess().Equals(TimeProcess.第一年第一天))
        {
            DialogeManeger.Instance.ShowDialogue(WordType.Myword, "似乎第一堂课的效果还不错嘛。；现在距离放学还有一点时间，看看接下来的时间怎么安排。", "我", () =>
            {
                UIPanelManager.Instantce.ShowInductionPanel("现在是课外活动时间，你可以选择安排各种活动内容！；和同学交谈可以极大提高同学的心情。；消耗物品，给同学们补课可以提高他们的知识。；消耗物品，进行课外活动可以提高所有人的心情。；自由活动则什么都不干，直接放学，可以省下很多体力。；那么，送你一些课外活动的消耗品，由你来安排吧！", () =>
                {
                    InventoryManager.Instance.GainGoodAndDisplay("作业本", 3);
                    InventoryManager.Instance.GainGoodAndDisplay("活动器材", 4);
                    DialogeManeger.Instance.ShowDialogueAndShowReward(WordType.Myword, "哇，讲台的抽屉里居然有好多好东西唉，这就是前人留下来的宝藏吗？", "我", null);
                    // Saves again after the first-day gifts are added, so the gifted items are
                    // stored too.
                    GameManager.Instance.AfterClassSave();
                });
                SoundManager.Instance.PlaySound("出现声", 0.5f);
                StartCoroutine(Options.MoveInFixDistance(MoveInDerection.从下, 0.2f, 150));
            });
        }
        else
        {
            DialogeManeger.Instance.ShowDialogue(WordType.Myword, "距离放学还有一点时间，看看接下来的时间怎么安排。", "我", () =>
            {
                SoundManager.Instance.PlaySound("出现声", 0.5f);
                StartCoroutine(Options.MoveInFixDistance(MoveInDerection.从下, 0.2f, 150));
            });
        }
        // Runs right away, before the dialogue callbacks, so the after-class save point is stored
        // even if the player quits mid-dialogue.
        GameManager.Instance.AfterClassSave();
    }
    public void ShowLoadGame()
    {
        DialogeManeger.Instance.ShowDialogue(WordType.Myword, "额，好像一不小心打了个盹，刚刚下课呢，现在应该和同学们做点什么课外活动呢？", "我", () =>
        {
            SoundManager.Instance.PlaySound("出现声", 0.5f);
            StartCoroutine(Options.MoveInFixDistance(MoveInDerection.从下, 0.2f, 150));
            // The yearly gift check runs only on this resume path, once the options are back on
            // screen.
            GameManager.Instance.CheckEverYearGift(SaverPoint.AfterClass);
        });
    }


    public void FreeActivity()
    {
        SoundManager.Instance.PlayComfirmSound();
        UIPanelManager.Instantce.FreeActivity();
    }
    public void SelectOutsideActivity()
    {
        SoundManager.Instance.PlayComfirmSound();
        activityPanel.SetOutsideActivityPanel();
    }
    public void SelectChattingTarget()
    {
        SoundManager.Instance.PlayComfirmSound();
        StartCoroutine(DoSelectChattingTarget());
    }

    IEnumerator DoSelectChattingTarget()
    {
        // Selection is reset before the board opens so an earlier activity's picks do not carry
        // over.
        CurrentSelectStudent.Clear();
        yield return StartCoroutine(Options.MoveOutFixDistance(MoveInDerection.从下, 0.3f, 250));
        SelectStudentComfirm.GetComponent<SelectStudentComfirmBoard>().SetSelectStudentComfirmBoard("谈话", "通过和学生谈话，增进感情，解决学生遇到的一些实际问题。", UIPanelManager.课外活动体力消耗, "请选择一名学生");
        SelectStudentComfirm.GetComponent<SelectStudentComfirmBoard>().GoodConsumBox.SetActive(false);
        CurrentSelectActivity = AfterClassActivity.谈话;
        foreach (var element in StudentList)
        {
            element.SetSelectStudentMode();
            element.CancleThis();
            element.SetClickAction(delegate ()
            {
                SoundManager.Instance.PlayComfirmSound();
                // Talking allows one student: each click clears the others and keeps only the
                // clicked one.
                foreach (var item in CurrentSelectStudent)
                {
                    item.CancleThis();
                }
                element.ActiveThis();
                CurrentSelectStudent.Clear();
                CurrentSelectStudent.Add(element);
            });
        }
        yield return StartCoroutine(SelectStudentComfirm.FadeIn(0.3f));
    }


    public void SelectLessonsTarget()
    {
        SoundManager.Instance.PlayComfirmSound();
        StartCoroutine(DoSelectLessonsTarget());
    }
    IEnumerator DoSelectLessonsTarget()
    {
        // Needs at least one notebook to open the board; the real cost, one per chosen student, is
        // checked on confirm.
        if (!InventoryManager.Instance.ContainGood("作业本", 1))
        {
            DialogeManeger.Instance.ShowDialogue(WordType.Myword, "给孩子们补课需要消耗作业本啊，可是我好像没有多余的作业本。。；下次准备好作业本再进行补课吧。", "我", null);
        }
        else
        {
            CurrentSelectStudent.Clear();
            yield return StartCoroutine(Options.MoveOutFixDistance(MoveInDerection.从下, 0.3f, 250));
            SelectStudentComfirm.GetComponent<SelectStudentComfirmBoard>().SetSelectStudentComfirmBoard("补课", "补课能让同学们获取更多知识，但是需要消耗作业本。必须选择两名以上学生。", UIPanelManager.课外活动体力消耗, "请选择至少2名学生");
            SelectStudentComfirm.GetComponent<SelectStudentComfirmBoard>().ShowGoodConsumBox(InventoryManager.Instance.GetInventory("作业本"));
            CurrentSelectActivity = AfterClassActivity.补习;
            foreach (var element in StudentList)
            {
                element.SetSelectStudentMode();
                element.CancleThis();
                element.SetClickAction(delegate ()
        {
            SoundManager.Instance.PlayComfirmSound();
            // Tutoring toggles each student, and the shown notebook cost follows the number
            // selected.
            if (element.IsActive)
            {
                element.CancleThis();
                CurrentSelectStudent.Remove(element);
                SelectStudentComfirm.GetComponent<SelectStudentComfirmBoard>().SetGoodConsumNum(CurrentSelectStudent.Count);
            }
            else
            {
                element.ActiveThis();
                CurrentSelectStudent.Add(element);
                SelectStudentComfirm.GetComponent<SelectStudentComfirmBoard>().SetGoodConsumNum(CurrentSelectStudent.Count);
            }
        });
            }
            yield return StartCoroutine(SelectStudentComfirm.FadeIn(0.3f));
        }
    }


    public void ComfirmStudentActiviy()
    {
        SoundManager.Instance.PlayComfirmSound();
        switch (CurrentSelectActivity)
        {
            case AfterClassActivity.谈话:

                // Zero selected is rejected here; only the first entry is used, which the
                // single-pick click handler guarantees.
                if (CurrentSelectStudent.Count == 0)
                {
                    UIPanelManager.Instantce.ShowGlobalMessage("请先选择一名学生！");
                    return;
                }
                UIPanelManager.Instantce.ChatWithStudent(CurrentSelectStudent[0].student);
                break;
            case AfterClassActivity.补习:
                // Tutoring needs at least two students, and costs one notebook each, so three
                // students cost three notebooks.
                if (CurrentSelectStudent.Count <2)
                {
                    UIPanelManager.Instantce.ShowGlobalMessage("请先选择至少两名学生！");
                    return;
                }
                // Nothing is spent and no lesson starts when LoseGood reports too few notebooks.
                if (InventoryManager.Instance.LoseGood("作业本", CurrentSelectStudent.Count))
                {
                    List<StudentInfo> infos = new List<StudentInfo>();
                    foreach (var item in CurrentSelectStudent)
                    {
                        infos.Add(item.student);
                    }
                    SoundManager.Instance.MusicBegginAndFadeOut("在黑板上写字的声音", 0.7f, 4f);
                    UIPanelManager.Instantce.GiveStudentLesson(infos);
                }
                else
                {
                    UIPanelManager.Instantce.ShowGlobalMessage("所需物品不足！");
                }
                break;
            default:
                Debug.LogError("SomethingWrong");
                break;
        }
    }
    public void CancleSeletStudent()
    {
        SoundManager.Instance.PlayComfirmSound();
        StartCoroutine(DoCancleSelectStudent());
    }
    IEnumerator DoCancleSelectStudent()
    {
        // Every display leaves select mode before the board fades, so later clicks do not keep the
        // select handlers.
        foreach (var element in StudentList)
        {
            element.CancleSelectStudentMode();
            element.CancleThis();
        }
        yield return StartCoroutine(SelectStudentComfirm.FadeOut(0.3f));
        yield return StartCoroutine(Options.MoveInFixDistance(MoveInDerection.从下, 0.3f, 200));
    }

}
