using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 引导、提示、选择物品等通用界面，以及课外活动的结果
/// </summary>
public class UIPanelManager : MonoBehaviour
{
    public static UIPanelManager Instantce;
    public const int 课外活动体力消耗 = 15;
    public PagingText InductionPanel;
    public Text GlobalMessageText;
    public GameObject SelectGoodPanel;
    public Text SelectGoodTitle;
    public List<Button> SelectGoodButtons;
    public BlackCover blackCover;
    public FarmPanel farmPanel;

    private Action onSelectCancel;

    private void Awake()
    {
        Instantce = this;
    }

    /// <summary>
    /// 引导面板，和对话一样按“；”分页
    /// </summary>
    public void ShowInductionPanel(string text, Action onEnd)
    {
        InductionPanel.Show(text, onEnd);
    }

    public void ShowGlobalMessage(string message)
    {
        GlobalMessageText.text = message;
        GlobalMessageText.gameObject.SetActive(true);
        Invoke(nameof(HideGlobalMessage), 2f);
    }

    void HideGlobalMessage()
    {
        GlobalMessageText.gameObject.SetActive(false);
    }

    /// <summary>
    /// 每个背包格子一个按钮，点击后关闭面板并交出该格子
    /// </summary>
    public void ShowSelectOneTypeGoodPanel(List<Inventory> inventories, Action<Inventory> onSelect, string title, Action onCancel)
    {
        onSelectCancel = onCancel;
        SelectGoodTitle.text = title;
        // 先显示面板，按钮上的文字才找得到
        SelectGoodPanel.SetActive(true);
        for (int i = 0; i < SelectGoodButtons.Count; i++)
        {
            Button button = SelectGoodButtons[i];
            button.gameObject.SetActive(i < inventories.Count);
            if (i >= inventories.Count)
            {
                continue;
            }
            Inventory inventory = inventories[i];
            button.GetComponentInChildren<Text>().text = inventory.GoodName + "×" + inventory.Amout;
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() =>
            {
                SelectGoodPanel.SetActive(false);
                onSelect(inventory);
            });
        }
    }

    public void CancelSelectGood()
    {
        SelectGoodPanel.SetActive(false);
        onSelectCancel?.Invoke();
    }

    public void LeaveFarm()
    {
        StartCoroutine(DoLeaveFarm());
    }

    IEnumerator DoLeaveFarm()
    {
        yield return StartCoroutine(blackCover.ShowNomalBlackCover(0.3f));
        farmPanel.gameObject.SetActive(false);
        yield return StartCoroutine(blackCover.uIAnimation.FadeOut(0.3f));
    }

    public void FreeActivity()
    {
        GameManager.Instance.DayEnd();
    }

    public void ChatWithStudent(StudentInfo student)
    {
        if (!Player.Instance.TryConsumAction(课外活动体力消耗))
        {
            return;
        }
        student.心情 += 10;
        GameManager.Instance.DayEnd();
    }

    public void GiveStudentLesson(List<StudentInfo> students)
    {
        if (!Player.Instance.TryConsumAction(课外活动体力消耗))
        {
            return;
        }
        StartCoroutine(DoGiveStudentLesson(students));
    }

    IEnumerator DoGiveStudentLesson(List<StudentInfo> students)
    {
        yield return StartCoroutine(blackCover.ShowOnlyTextBlackCover(0.5f, "放学后，认真地给同学们补了一堂课。"));
        foreach (StudentInfo student in students)
        {
            student.知识 += 10;
        }
        yield return StartCoroutine(blackCover.uIAnimation.FadeOut(0.5f));
        GameManager.Instance.DayEnd();
    }
}
