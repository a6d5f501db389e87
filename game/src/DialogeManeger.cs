using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 对话框、对话后的奖励显示和居中选项
/// </summary>
public class DialogeManeger : MonoBehaviour
{
    public static DialogeManeger Instance;
    public PagingText DialogueBox;
    public Text SpeakerText;
    public List<Button> CenterOptionButtons;

    /// <summary>
    /// Rewards collect across calls until the next ShowDialogueAndShowReward shows them. Only that
    /// method empties this list.
    /// </summary>
    private readonly List<string> rewards = new List<string>();

    private void Awake()
    {
        Instance = this;
    }

    public void ShowDialogue(WordType wordType, string text, string speaker, Action onEnd = null)
    {
        SpeakerText.text = speaker;
        DialogueBox.Show(text, onEnd);
    }

    /// <summary>
    /// 加入下一次显示的奖励
    /// </summary>
    public void AddReward(string reward)
    {
        rewards.Add(reward);
    }

    /// <summary>
    /// 对话结束后显示并清空待显示的奖励
    /// </summary>
    public void ShowDialogueAndShowReward(WordType wordType, string text, string speaker, Action onEnd = null)
    {
        ShowDialogue(wordType, text, speaker, () =>
        {
            if (rewards.Count == 0)
            {
                onEnd?.Invoke();
                return;
            }
            // For example, rewards A and B show as "获得：A，B". The list is cleared before the second
            // dialogue, so a reward added during it waits for the next one.
            string reward = "获得：" + string.Join("，", rewards);
            rewards.Clear();
            ShowDialogue(wordType, reward, "", onEnd);
        });
    }

    /// <summary>
    /// 对话结束后每个选项显示一个按钮，点击后隐藏按钮并执行该选项
    /// </summary>
    public void ShowDialogueAndCenterOption(WordType wordType, string text, string speaker, List<CenterOptionInform> options)
    {
        ShowDialogue(wordType, text, speaker, () =>
        {
            for (int i = 0; i < CenterOptionButtons.Count; i++)
            {
                Button button = CenterOptionButtons[i];
                // Buttons past the option count are hidden. Options past the button count never
                // get a button.
                button.gameObject.SetActive(i < options.Count);
                if (i >= options.Count)
                {
                    continue;
                }
                // This is declared inside the loop, so each listener captures its own option.
                CenterOptionInform option = options[i];
                // A value of 0 is left out. For example, Value1 5 and Value2 0 give the name
                // followed by " 5".
                button.GetComponentInChildren<Text>().text = option.OptionName
                    + (option.Value1 != 0 ? " " + option.Value1 : "") + (option.Value2 != 0 ? " " + option.Value2 : "");
                // Old listeners are removed so that a reused button runs only this option.
                button.onClick.RemoveAllListeners();
                button.onClick.AddListener(() =>
                {
                    foreach (Button b in CenterOptionButtons)
                    {
                        b.gameObject.SetActive(false);
                    }
                    option.OnClick();
                });
            }
        });
    }
}
