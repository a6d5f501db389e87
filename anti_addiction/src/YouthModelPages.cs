using System.Collections.Generic;
using UnityEngine;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    /// <summary>
    /// Parent of the youth-mode pages, each a child named after its script; one page shows at a time and the
    /// pages left behind are remembered for going back.
    /// </summary>
    internal class YouthModelPages : MonoBehaviour
    {
        private readonly Stack<GameObject> history = new Stack<GameObject>();
        private GameObject current;

        public void OpenPanelByName(string panelName)
        {
            if (current != null)
            {
                current.SetActive(false);
                history.Push(current);
            }
            current = Utils.GetChildrenComponent<Transform>(this, panelName).gameObject;
            current.SetActive(true);
        }

        /// <summary>
        /// With no page behind the current one, every page closes.
        /// </summary>
        public void OpenPreviousPanel()
        {
            if (history.Count == 0)
            {
                CloseAllPanels();
                return;
            }
            current.SetActive(false);
            current = history.Pop();
            current.SetActive(true);
        }

        public void CloseAllPanels()
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject page = transform.GetChild(i).gameObject;
                if (page.GetComponent<YouthModelFloat>() == null)
                {
                    page.SetActive(false);
                }
            }
            history.Clear();
            current = null;
        }
    }
}
