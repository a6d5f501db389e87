using UnityEngine;
using UnityEngine.UI;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    /// <summary>
    /// Shows the package's short toasts.
    /// </summary>
    internal class UIManager : MonoBehaviour
    {
        private static UIManager Instance;

        public Text toast;

        public static UIManager GetInstance()
        {
            return Instance;
        }

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// The text stays for two seconds; a newer toast replaces it.
        /// </summary>
        public void ShowToast(string text)
        {
            toast.text = text;
            toast.gameObject.SetActive(true);
            Invoke(nameof(HideToast), 2f);
        }

        private void HideToast()
        {
            toast.gameObject.SetActive(false);
        }
    }
}
