// The console host: plays Unity's part. It builds the scene inactive, wires it, activates it as a scene load does,
// then turns commands into clicks, typing, mouse presses and frames.
using System;
using System.Globalization;
using System.IO;
using com.alraria.unity.anti_addiction;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Builds the whole scene under one inactive root, wires it, then activates it in one step, the
    /// way a scene load starts every component at once.
    /// </summary>
    public class Host
    {
        private readonly TextWriter output;

        public GameObject Root { get; }
        public SDKManager Sdk { get; }
        public bool Exited { get; private set; }

        /// <param name="configure">Runs after the scene is wired and before it is activated, as the Inspector's settings would.</param>
        public Host(string savePath, TextWriter output, Action<SDKManager> configure = null)
        {
            this.output = output;
            // Starts from an empty scene, so objects left by an earlier Host are not live here.
            Scene.Clear();
            // Resolved once against the current directory, so a relative save path keeps pointing
            // at the same file if the directory changes later.
            PlayerPrefs.FilePath = Path.GetFullPath(savePath);
            Root = new GameObject("Root");
            // Kept inactive while building and configuring, so no component starts before its
            // references are set.
            Root.SetActive(false);
            GameScene.Build(Root);
            Sdk = YouthModelScene.Build(Root);
            // Set before activation, so messages raised while the scene starts up are still
            // printed and still end the loop.
            Sdk.OnMessage = code =>
            {
                output.WriteLine("message: " + code);
                if (code == (int)Code.EXIT_GAME) Exited = true;
            };
            configure?.Invoke(Sdk);
            Root.SetActive(true);
            // One frame runs right after activation, as a scene load would run one before any
            // input arrives.
            Scene.Frame();
        }

        public void Execute(string line)
        {
            // Splits into at most three parts, so the text for "type" keeps its spaces: "type
            // YouthModelInput a b" sets "a b".
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            switch (words[0])
            {
                case "click":
                    Click(words.Length > 1 ? words[1] : "");
                    Scene.Frame();
                    break;
                case "type":
                    InputField input = Find(words[1])?.GetComponent<InputField>();
                    if (input == null) output.WriteLine("no live input field " + words[1]);
                    else input.text = words.Length > 2 ? words[2] : "";
                    break;
                case "press":
                    Input.Press();
                    Scene.Frame();
                    break;
                case "wait":
                    float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
                    // Runs enough whole frames to cover the time, rounding up: 1 second at a
                    // deltaTime of 0.02 gives 50 frames, and 0.01 seconds gives 1.
                    for (int i = 0; i < Math.Ceiling(seconds / Time.deltaTime); i++) Scene.Frame();
                    break;
                case "show":
                    foreach (GameObject root in Scene.LiveRoots()) Show(root);
                    break;
                default:
                    output.WriteLine("commands: click NAME, type NAME TEXT, press, wait SECONDS, show, quit");
                    break;
            }
        }

        private void Click(string name)
        {
            GameObject target = Find(name);
            Button button = target?.GetComponent<Button>();
            IPointerClickHandler handler = target?.GetComponent<IPointerClickHandler>();
            // A Button's listeners are called directly; any other click handler gets an empty
            // PointerEventData.
            if (button != null) button.onClick.Invoke();
            else if (handler != null) handler.OnPointerClick(new PointerEventData());
            else output.WriteLine("nothing to click named " + name);
        }

        /// <summary>The live object of that name, or null.</summary>
        public GameObject Find(string name)
        {
            foreach (GameObject root in Scene.LiveRoots())
            {
                GameObject found = Find(root, name);
                if (found != null) return found;
            }
            return null;
        }

        private static GameObject Find(GameObject go, string name)
        {
            // An inactive object hides its whole subtree, even children that are active
            // themselves.
            if (!go.activeSelf) return null;
            if (go.name == name) return go;
            for (int i = 0; i < go.transform.childCount; i++)
            {
                GameObject found = Find(go.transform.GetChild(i).gameObject, name);
                if (found != null) return found;
            }
            return null;
        }

        private void Show(GameObject go)
        {
            if (!go.activeSelf) return;
            Text text = go.GetComponent<Text>();
            // Empty texts are left out, so hidden labels and blank fields do not clutter the
            // listing.
            if (text != null && text.text != "") output.WriteLine(go.name + ": " + text.text);
            for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject);
        }
    }
}
