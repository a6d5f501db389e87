using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Entry panel for choosing a review lesson or a quiz.
/// </summary>
public class ArrangeReviewPanel : MonoBehaviour
{
    public UIAnimation animator;
    public ArrangmentBox arrangmentBox;
    public ExamArrangement examArrangement;
    public GameObject Tips;

    public void ShowArrangeReviewPanel()
    {
        arrangmentBox.gameObject.SetActive(false);
        Tips.SetActive(true);
        examArrangement.SetThisOriginal();
        StartCoroutine(animator.MoveInFixDistance(MoveInDerection.从下, 0.3f, 150));
    }
    public void Arrangexitijiangjie()
    {
        SoundManager.Instance.PlayComfirmSound();
        Tips.SetActive(false);
        arrangmentBox.gameObject.SetActive(true);
        arrangmentBox.SelectCourse(SelectCourseType.复习, null);

    }
    public void ArrangeXiaoceyan()
    {
        SoundManager.Instance.PlayComfirmSound();
        // A quiz needs a chosen paper; its inventory entry decides how many paper options the box
        // enables.
        if (examArrangement.showGood.isEmpty)
        {
            DialogeManeger.Instance.ShowDialogue(WordType.Myword, "还没选择试卷呢，要先选试卷，才能安排测验。", "我", null);
            return;
        }
        Tips.SetActive(false);
        arrangmentBox.gameObject.SetActive(true);
        // The selected paper inventory is passed on so the box can limit options by its amount.
        arrangmentBox.SelectCourse(SelectCourseType.小测验, examArrangement.showGood.thisInventory);
    }
}
