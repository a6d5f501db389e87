using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Full-screen cover reused for scene transitions; each variant hides all overlays first, then
/// shows its own.
/// </summary>
public class BlackCover : MonoBehaviour
{
    public UIAnimation uIAnimation;
    public GameObject MoveToOusideDisplay;
    public GameObject Jiangjie;
    public GameObject SmallExam;
    public GameObject DayToNightAni;
    public GameObject OutsideActivity;
    public GameObject ClickContinue;
    public List<Text> StudentConditionText;
    public Text ActivityText;
    public Text TipsText;
    public GameObject OnlyShowText;
    public Transform AboveCover;
    

    public void ShowBlackImmedialy()
    {
        // Sets alpha directly with no fade, only when a CanvasGroup is present.
        SetAllDisable();
        if (uIAnimation.GetComponent<CanvasGroup>() != null)
        {
            uIAnimation.GetComponent<CanvasGroup>().alpha = 1;
        }
        gameObject.SetActive(true);
    }

    public IEnumerator ShowNomalBlackCover(float time)
    {
        // Activated before starting the fade, since coroutines cannot run on an inactive object.
        gameObject.SetActive(true);
        SetAllDisable();
        yield return StartCoroutine(uIAnimation.FadeIn(time));
    }
    public IEnumerator ShowOnlyTextBlackCover(float time, string ShowText)
    {
        gameObject.SetActive(true);
        SetAllDisable();
        OnlyShowText.GetComponentInChildren<Text>().text = ShowText;
        // Tips stay hidden so only the given text shows; the coroutine ends 1 s after that text
        // has faded in.
        TipsText.gameObject.SetActive(false);
        yield return StartCoroutine(uIAnimation.FadeIn(time));
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(OnlyShowText.GetComponent<UIAnimation>().FadeIn(0.5f));
        yield return new WaitForSeconds(1f);
    }
    /// <summary>
    /// Resets every optional overlay so a previous variant does not show through the next one.
    /// </summary>
    private void SetAllDisable()
    {
        NagtiveAllConditionText();
        ClickContinue.SetActive(false);
        DayToNightAni.SetActive(false);
        MoveToOusideDisplay.gameObject.SetActive(false);
        Jiangjie.gameObject.SetActive(false);
        SmallExam.gameObject.SetActive(false);
        TipsText.gameObject.SetActive(false);
        OutsideActivity.SetActive(false);
        OnlyShowText.SetActive(false);
    }

    private void NagtiveAllConditionText()
    {
        foreach (var item in StudentConditionText)
        {
            item.gameObject.SetActive(false);
        }
    }
    public IEnumerator ShowMoveToOuside(float time)
    {
        gameObject.SetActive(true);
        SetAllDisable();
        MoveToOusideDisplay.gameObject.SetActive(true);
        TipsText.gameObject.SetActive(true);
        yield return StartCoroutine(uIAnimation.FadeIn(time));
    }
    public IEnumerator Showjiangjie(float time)
    {
        gameObject.SetActive(true);
        SetAllDisable();
        Jiangjie.gameObject.SetActive(true);
        yield return StartCoroutine(uIAnimation.FadeIn(time));
    }
    public IEnumerator ShowSmallExam(float time)
    {
        gameObject.SetActive(true);
        SetAllDisable();
        SmallExam.gameObject.SetActive(true);
        yield return StartCoroutine(uIAnimation.FadeIn(time));
    }
    /// <summary>
    /// Shows the day-to-night animation object despite the method name.
    /// </summary>
    public IEnumerator ShowNightToDay(float time)
    {
        gameObject.SetActive(true);
        SetAllDisable();
        DayToNightAni.gameObject.SetActive(true);
        TipsText.gameObject.SetActive(true);
        yield return StartCoroutine(uIAnimation.FadeIn(time));
    }
    public IEnumerator ShowOutsideActivityToDay(float time)
    {
        gameObject.SetActive(true);
        SetAllDisable();
        OutsideActivity.gameObject.SetActive(true);
        TipsText.gameObject.SetActive(true);
        yield return StartCoroutine(uIAnimation.FadeIn(time));
    }
}
