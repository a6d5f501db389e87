using System.Collections;
using UnityEngine;

/// <summary>
/// 课外活动：消耗一个活动器材和体力，提高所有学生的心情，然后放学
/// </summary>
public class OutsideActivityPanel : MonoBehaviour
{
    public BlackCover blackCover;

    public void SetOutsideActivityPanel()
    {
        gameObject.SetActive(true);
    }

    public void ComfirmOutsideActivity()
    {
        SoundManager.Instance.PlayComfirmSound();
        if (!InventoryManager.Instance.ContainGood("活动器材", 1))
        {
            UIPanelManager.Instantce.ShowGlobalMessage("没有活动器材了！");
            return;
        }
        if (!Player.Instance.TryConsumAction(UIPanelManager.课外活动体力消耗))
        {
            return;
        }
        InventoryManager.Instance.LoseGood("活动器材", 1);
        gameObject.SetActive(false);
        GameManager.Instance.StartCoroutine(DoOutsideActivity());
    }

    public void CancleOutsideActivity()
    {
        SoundManager.Instance.PlayComfirmSound();
        gameObject.SetActive(false);
    }

    IEnumerator DoOutsideActivity()
    {
        yield return GameManager.Instance.StartCoroutine(blackCover.ShowMoveToOuside(0.5f));
        yield return new WaitForSeconds(1f);
        yield return GameManager.Instance.StartCoroutine(blackCover.ShowOutsideActivityToDay(0.5f));
        foreach (StudentInfo student in GameManager.Instance.StudentList)
        {
            student.心情 += 10;
        }
        yield return new WaitForSeconds(1f);
        yield return GameManager.Instance.StartCoroutine(blackCover.uIAnimation.FadeOut(0.5f));
        GameManager.Instance.DayEnd();
    }
}
