// The console host: the youth-mode canvas, laid out as the package's prefab: the pages as children named after
// their scripts, each page's children named as its script looks them up.
using com.alraria.unity.anti_addiction;
using com.alraria.unity.anti_addiction.Core.UI.Scripts;
using UnityEngine;
using UnityEngine.UI;
using static Example.Ui;

namespace Example
{
    public static class YouthModelScene
    {
        public static SDKManager Build(GameObject root)
        {
            GameObject canvas = Obj("YouthModelCanvas", root);
            // This SDKManager is the one Host returns and hooks OnMessage on.
            SDKManager sdk = Add<SDKManager>("SDKManager", canvas);
            UIManager ui = Add<UIManager>("UIManager", canvas);
            // The toast starts hidden.
            ui.toast = Txt("Toast", ui.gameObject, "", false);
            YouthModelPages pages = Add<YouthModelPages>("YouthModelPages", canvas);
            // Wired before the root is activated, so the manager has its pages when it starts.
            sdk.pages = pages;

            // The names passed to OpenPanelByName are the page type names, the same names Page
            // gives the page objects.
            GameObject intro = Page<YouthModel>(pages, "YouthModelContent");
            Btn("YouthModelDefaultBtn", intro, () => pages.OpenPanelByName("SettingPassword"));
            Btn("YouthModelCloseBtn", intro, pages.CloseAllPanels);

            GameObject open = Page<YouthModelOpen>(pages, "YouthModelContent");
            Btn("YouthModelBackBtn", open, null);
            Btn("YouthModelChangeBtn", open, () => pages.OpenPanelByName("ChangePassword"));
            Btn("YouthModelCloseModeBtn", open, () => pages.OpenPanelByName("YouthModelClose"));

            GameObject setting = Page<SettingPassword>(pages, "YouthModelTitle");
            PasswordControls(setting);
            Btn("YouthModelBackBtn", setting, null);

            GameObject change = Page<ChangePassword>(pages, "YouthModelTitle");
            PasswordControls(change);
            Btn("YouthModelBackBtn", change, null);
            Txt("YouthModelTip", change, "忘记密码？");
            Btn("YouthModelForgotBtn", change, () => pages.OpenPanelByName("ForgotPassword"));

            GameObject forgot = Page<ForgotPassword>(pages, "YouthModelContent");
            Btn("YouthModelBackBtn", forgot, pages.OpenPreviousPanel);

            GameObject close = Page<YouthModelClose>(pages, "YouthModelTitle");
            PasswordControls(close);
            Btn("YouthModelBackBtn", close, pages.OpenPreviousPanel);

            GameObject night = Page<NightModel>(pages, "YouthModelContent");
            Btn("YouthModelDefaultBtn", night, null);

            GameObject pause = Page<PauseGame>(pages, "YouthModelTip");
            PasswordControls(pause);
            Btn("YouthModelCloseBtn", pause, null);

            // The floating notice sits under the pages but is not built by Page, so it stays
            // active.
            YouthModelFloat notice = Add<YouthModelFloat>("YouthModelFloat", pages.gameObject);
            Btn("TipBtn", notice.gameObject, null);
            GameObject panel = Obj("TimeOverPanel", notice.gameObject);
            panel.AddComponent<Animator>();
            Txt("Text", panel);
            Btn("Button", panel, null);
            return sdk;
        }

        /// <summary>
        /// Each page starts inactive, is named after its script type, and gets one Text child
        /// called textName.
        /// </summary>
        private static GameObject Page<T>(YouthModelPages pages, string textName) where T : MonoBehaviour, new()
        {
            GameObject page = Add<T>(typeof(T).Name, pages.gameObject, false).gameObject;
            Txt(textName, page);
            return page;
        }

        private static void PasswordControls(GameObject page)
        {
            // Each page names its input "YouthModelInput". Find skips hidden pages, so "type
            // YouthModelInput" reaches only the open page.
            Add<InputField>("YouthModelInput", page);
            Btn("YouthModelDefaultBtn", page, null);
        }
    }
}
