using System.Collections;
using UnityEngine;

/// <summary>
/// 白天的课：复习或小测验，之后进入课后
/// </summary>
public class ClassEventManager : MonoBehaviour
{
    public static ClassEventManager Instance;
    public BlackCover blackCover;
    public ArrangeReviewPanel arrangeReviewPanel;
    public AfterClass afterClass;

    private void Awake()
    {
        Instance = this;
    }

    public void ArrangeTodayReviewEvent()
    {
        StartCoroutine(DoClassEvent(blackCover.Showjiangjie(0.5f), 5));
    }

    /// <summary>
    /// 每份试卷让每个学生的知识提高5
    /// </summary>
    public void ArrangeTodayExamEvent(ReviewInfo reviewInfo)
    {
        // For example, a CourseNo of 3 gives each student 15 knowledge.
        StartCoroutine(DoClassEvent(blackCover.ShowSmallExam(0.5f), 5 * reviewInfo.CourseNo));
    }

    /// <summary>
    /// Order matters. Knowledge is added only after the cover animation ends. The review panel is
    /// hidden, and the after-class view is set up during the one-second pause, before the cover
    /// fades out.
    /// </summary>
    IEnumerator DoClassEvent(IEnumerator cover, int knowledge)
    {
        yield return StartCoroutine(cover);
        foreach (StudentInfo student in GameManager.Instance.StudentList)
        {
            student.知识 += knowledge;
        }
        arrangeReviewPanel.animator.gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        afterClass.SetAfterClass();
        yield return StartCoroutine(blackCover.uIAnimation.FadeOut(0.5f));
        afterClass.ShowOptions();
    }
}
