using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 分页显示的文字框：按“；”分页，每次点击显示下一页，最后一页之后关闭并执行回调
/// </summary>
public class PagingText : MonoBehaviour
{
    public Text ContentText;

    private string[] pages;
    private int pageIndex;
    private Action onEnd;

    public void Show(string text, Action onEnd)
    {
        pages = text.Split('；');
        pageIndex = 0;
        this.onEnd = onEnd;
        ContentText.text = pages[0];
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 点击继续
    /// </summary>
    public void Continue()
    {
        pageIndex++;
        if (pageIndex < pages.Length)
        {
            ContentText.text = pages[pageIndex];
            return;
        }
        gameObject.SetActive(false);
        Action end = onEnd;
        onEnd = null;
        end?.Invoke();
    }
}
