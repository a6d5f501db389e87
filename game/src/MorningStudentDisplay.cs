using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 一名学生的显示；选择学生模式下点击执行选择行动
/// </summary>
public class MorningStudentDisplay : MonoBehaviour, IPointerClickHandler
{
    public Text NameText;
    public Text StateText;
    public GameObject SelectedMark;
    public StudentInfo student;
    public bool IsActive;

    private bool isSelectMode;
    private Action clickAction;

    public void SetMorningStudentDisplay(StudentInfo student)
    {
        this.student = student;
        NameText.text = student.Name;
        StateText.text = "心情" + student.心情 + " 知识" + student.知识;
        CancleSelectStudentMode();
        CancleThis();
    }

    public void SetSelectStudentMode()
    {
        isSelectMode = true;
    }

    public void CancleSelectStudentMode()
    {
        isSelectMode = false;
    }

    public void SetClickAction(Action action)
    {
        clickAction = action;
    }

    public void ActiveThis()
    {
        IsActive = true;
        SelectedMark.SetActive(true);
    }

    public void CancleThis()
    {
        IsActive = false;
        SelectedMark.SetActive(false);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isSelectMode && clickAction != null)
        {
            clickAction();
        }
    }
}
