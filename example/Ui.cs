// The console host: helpers that build named scene objects, as Unity's editor would lay them out.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example
{
    public static class Ui
    {
        public static GameObject Obj(string name, GameObject parent, bool active = true)
        {
            GameObject go = new GameObject(name);
            // A null parent leaves the object at the scene root.
            if (parent != null) go.transform.SetParent(parent.transform);
            // Set after parenting, so an inactive object never starts under its final parent.
            go.SetActive(active);
            return go;
        }

        /// <summary>
        /// The new() constraint lets AddComponent create T in this host.
        /// </summary>
        public static T Add<T>(string name, GameObject parent, bool active = true) where T : Component, new()
        {
            return Obj(name, parent, active).AddComponent<T>();
        }

        public static Text Txt(string name, GameObject parent, string text = "", bool active = true)
        {
            Text t = Add<Text>(name, parent, active);
            t.text = text;
            return t;
        }

        public static Button Btn(string name, GameObject parent, UnityAction onClick, bool active = true)
        {
            Button b = Add<Button>(name, parent, active);
            if (onClick != null) b.onClick.AddListener(onClick);
            return b;
        }

        /// <summary>A button whose child Text the game writes its label into.</summary>
        public static Button LabelledBtn(string name, GameObject parent)
        {
            // Starts inactive and without a listener; the label's Text is the child named name +
            // "Text".
            Button b = Btn(name, parent, null, false);
            Txt(name + "Text", b.gameObject);
            return b;
        }

        public static UIAnimation Anim(string name, GameObject parent, bool active = true)
        {
            GameObject go = Obj(name, parent, active);
            // The CanvasGroup goes on first, so it already exists when UIAnimation is added.
            go.AddComponent<CanvasGroup>();
            return go.AddComponent<UIAnimation>();
        }

        public static ShowGood Good(string name, GameObject parent)
        {
            // The children are named name + "Img", "Name" and "Amount", matching the fields they
            // fill.
            ShowGood s = Add<ShowGood>(name, parent);
            s.GoodImg = Add<Image>(name + "Img", s.gameObject);
            s.GoodNameText = Txt(name + "Name", s.gameObject);
            s.AmountText = Txt(name + "Amount", s.gameObject);
            return s;
        }
    }
}
