using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds the current review or quiz choice and spends its cost on confirm.
/// </summary>
public class ArrangmentBox : MonoBehaviour
{
    public ReviewOption reviewOption1;
    public ReviewOption reviewOption2;
    public ReviewOption reviewOption3;
    [HideInInspector]
    public ReviewOption CurrentSelectReviewOption;
    public Text CurrentReviewArrangementText;
    public Text CurrentSelectTimeText;
    [HideInInspector]
    public SelectCourseType CurrentSelectCouseType;
    [HideInInspector]
    public Inventory CurrentSelectPaper;
    [HideInInspector]
    public int ReviewCourseNo;
    public int CurrentActionComsum;
    public void SelectCourse(SelectCourseType selectCourseType, Inventory paper)
    {
        CurrentSelectCouseType = selectCourseType;
        CurrentReviewArrangementText.text = selectCourseType.ToString();
        CurrentSelectTimeText.text = "-";
        // Cleared here, so the null check in the review case never finds a previous option to
        // cancel.
        CurrentSelectReviewOption = null;
        switch (selectCourseType)
        {
            case SelectCourseType.复习:
                if (CurrentSelectReviewOption != null)
                {
                    CurrentSelectReviewOption.CancleThis();
                    CurrentSelectReviewOption = null;
                }
                CurrentSelectPaper = null;
                reviewOption1.gameObject.SetActive(false);
                reviewOption2.gameObject.SetActive(false);
                reviewOption3.gameObject.SetActive(false);
                break;
            case SelectCourseType.小测验:
                CurrentSelectPaper = paper;
                this.reviewOption1.gameObject.SetActive(true);
                this.reviewOption2.gameObject.SetActive(true);
                this.reviewOption3.gameObject.SetActive(true);
                // One, two or three papers cost 25, 30 or 35 action points; the option number
                // equals the papers consumed.
                this.reviewOption1.SetReviewOption("测验一份试卷", 25, true, delegate ()
                {
                    SelectReviewOption(reviewOption1);
                    ReviewCourseNo = 1;
                    CurrentActionComsum = 25;
                });
                // Options beyond the papers owned are shown disabled; their click still highlights
                // but clears ReviewCourseNo, so the quiz cannot be confirmed with it.
                if (CurrentSelectPaper.Amout >= 2)
                {
                    this.reviewOption2.SetReviewOption("测验两份试卷", 30, true, delegate ()
                    {
                        SelectReviewOption(reviewOption2);
                        ReviewCourseNo = 2;
                        CurrentActionComsum = 30;
                    });
                }
                else
                    this.reviewOption2.SetReviewOption("测验两份试卷", 30, false, delegate ()
                    {
                        SelectReviewOption(reviewOption2);
                        ReviewCourseNo = 0;
                    });
                if (CurrentSelectPaper.Amout >= 3)
                {
                    this.reviewOption3.SetReviewOption("测验三份试卷", 35, true, delegate ()
                    {
                        SelectReviewOption(reviewOption3);
                        ReviewCourseNo = 3;
                        CurrentActionComsum = 35;
                    });
                }
                else
                    this.reviewOption3.SetReviewOption("测验三份试卷", 35, false, delegate ()
                    {
                        SelectReviewOption(reviewOption3);
                        ReviewCourseNo = 0;
                    });
                break;
            default:
                break;
        }
    }
    public void SelectReviewOption(ReviewOption reviewOption)
    {
        SoundManager.Instance.PlayComfirmSound();
        if (CurrentSelectReviewOption != null)
        {
            CurrentSelectReviewOption.CancleThis();
        }
        CurrentSelectReviewOption = reviewOption;
        reviewOption.ActiveThis();
        CurrentSelectTimeText.text = reviewOption.OptionNameText.text;
    }
    public void DoArrangement()
    {
        SoundManager.Instance.PlaySound("上课铃", 0.5f);
        SoundManager.Instance.PlayComfirmSound();
        // A quiz cannot be confirmed until an enabled paper count is picked; review needs no option.
        if (CurrentSelectCouseType == SelectCourseType.小测验 && (CurrentSelectReviewOption == null || ReviewCourseNo == 0))
        {
            DialogeManeger.Instance.ShowDialogue(WordType.Myword, "还没选择今天要测试多少份试卷呢。", "我", null);
            return;
        }
        switch (CurrentSelectCouseType)
        {
            case SelectCourseType.复习:
                ClassEventManager.Instance.ArrangeTodayReviewEvent();
                break;
            case SelectCourseType.小测验:
                // Papers are taken and the exam scheduled only if the action points were spent;
                // otherwise nothing changes.
                if (Player.Instance.TryConsumAction(CurrentActionComsum))
                {
                    InventoryManager.Instance.LoseGood(CurrentSelectPaper, ReviewCourseNo);
                    ClassEventManager.Instance.ArrangeTodayExamEvent(new ReviewInfo(SelectCourseType.小测验, CurrentSelectPaper.GoodName, ReviewCourseNo));
                }
                break;
            default:
                break;
        }
    }
}
