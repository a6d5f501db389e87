// Stand-in for the Unity engine: the one scene and its frame loop, which the console host steps.
// Each frame runs Start and Update on live components, then the coroutines and the Invoke calls that are due.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Scene
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> Roots = new List<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();

        /// <summary>Destroys every object and pending call and sets the clock back to zero.</summary>
        public static void Clear()
        {
            foreach (GameObject root in Roots.ToArray()) root.DestroyTree();
            Coroutines.Clear();
            Invokes.Clear();
            Time.time = 0;
        }

        /// <summary>Live root objects, for the host's look-ups.</summary>
        public static GameObject[] LiveRoots()
        {
            return Roots.FindAll(r => r.activeInHierarchy).ToArray();
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            Time.frameCount++;
            List<Component> live = new List<Component>();
            foreach (GameObject root in Roots.ToArray()) root.CollectLive(live);
            foreach (Component c in live)
            {
                if (!c.destroyed && c.gameObject.activeInHierarchy) c.EngineUpdate();
            }
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (!c.done && c.Ready()) c.Step();
            }
            Coroutines.RemoveAll(c => c.done);
            foreach (Invocation i in Invokes.ToArray())
            {
                if (i.due > Time.time) continue;
                Invokes.Remove(i);
                i.target.Message(i.method);
            }
            Input.mouseButton0 = false;
        }

        internal static void StopDeadCoroutines()
        {
            foreach (Coroutine c in Coroutines)
            {
                if (!c.owner.gameObject.activeInHierarchy) c.done = true;
            }
            Coroutines.RemoveAll(c => c.done);
        }

        internal static void Forget(Component c)
        {
            Invokes.RemoveAll(i => i.target == (Object)c);
        }
    }
}
