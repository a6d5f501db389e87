using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 测验份数的一个选项，不可用时变灰
/// </summary>
public class ReviewOption : MonoBehaviour
{
    public Text OptionNameText;
    public Text CostText;
    public GameObject SelectedMark;

    public void SetReviewOption(string optionName, int cost, bool enable, UnityAction onClick)
    {
        OptionNameText.text = optionName;
        CostText.text = "体力消耗" + cost;
        GetComponent<CanvasGroup>().alpha = enable ? 1 : 0.5f;
        Button button = GetComponent<Button>();
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(onClick);
        CancleThis();
    }

    public void ActiveThis()
    {
        SelectedMark.SetActive(true);
    }

    public void CancleThis()
    {
        SelectedMark.SetActive(false);
    }
}
