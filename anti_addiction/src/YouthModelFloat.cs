/*
 * Floating time-left warning with a tip button. Awake stores the component in the static Instance,
 * so other code reaches ShowWarn through GetInstance. ShowWarn sets the text, plays Show once and
 * schedules OnClickClose three seconds later. The show flag stops repeated warnings from replaying
 * Show, and lets Hide play only after Show.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    internal class YouthModelFloat : MonoBehaviour
    {
        /// <summary>
        /// Holds whichever instance ran Awake last; null until one has.
        /// </summary>
        private static YouthModelFloat Instance;

        private YouthModelPages pages;
        private Component panel;
        private Text text;

        private Animator animator;
        private bool show;

        public static YouthModelFloat GetInstance()
        {
            return Instance;
        }

        private void Awake()
        {
            Instance = this;
            pages = GetComponentInParent<YouthModelPages>();
            panel = Utils.GetChildrenComponent<Component>(this, "TimeOverPanel");
            Button tipBtn = Utils.GetChildrenComponent<Button>(this, "TipBtn");
            text = Utils.GetChildrenComponent<Text>(panel, "Text");
            Button closeBtn = Utils.GetChildrenComponent<Button>(panel, "Button");
            animator = panel.GetComponent<Animator>();

            closeBtn.onClick.AddListener(OnClickClose);
            tipBtn.onClick.AddListener(OnClickTip);
        }

        private void OnClickTip()
        {
            pages.OpenPanelByName("YouthModelOpen");
            RectTransform rectTransform = panel.GetComponent<RectTransform>();
            Vector2 anchoredPosition = rectTransform.anchoredPosition;
            // Only while hidden does the panel snap to x -170, keeping its y.
            if (!show && anchoredPosition.x != -170f)
            {
                rectTransform.anchoredPosition = new Vector2(-170f, anchoredPosition.y);
            }
        }

        private void OnClickClose()
        {
            // While the object is inactive, the call reschedules itself every second, so a hide
            // queued during that time still runs once the object is active again.
            if (!gameObject.activeSelf)
            {
                Invoke(nameof(OnClickClose), 1f);
                return;
            }

            if (show)
            {
                show = false;
                animator.Play("Hide");
            }
        }

        public void ShowWarn(string time)
        {
            // When inactive, it returns without touching the text or the flag.
            if (!gameObject.activeSelf)
                return;
            text.text = "今日剩余游戏时长：<color=#23c268>" + time + "</color>";
            if (!show)
            {
                show = true;
                animator.Play("Show");
                Invoke(nameof(OnClickClose), 3f);
            }
        }
    }
}
