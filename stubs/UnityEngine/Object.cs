// Stand-in for the Unity engine: the scene's objects, components and their life cycle (Awake, Start, Update).
// Not the engine itself; only what the project and its console host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Destruction happens at once here, so the object reads as null straight away; Unity
        /// defers Destroy to the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; Scene.Forget(c); }
        }

        public static void DestroyImmediate(Object obj) { Destroy(obj); }

        /// <summary>
        /// The body is empty because this stub has one scene and never loads another, which Unity's
        /// call exists to survive.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject root in Scene.Roots.ToArray())
            {
                if (!root.activeSelf) continue;
                T found = root.FindLive<T>();
                if (found != null) return found;
            }
            return null;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only a GameObject can be copied here, while Unity's Instantiate also copies a
            // component along with its object.
            GameObject copy = (original as GameObject).Copy();
            copy.transform.SetParent(parent);
            copy.WakeIfLive();
            return copy as T;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }

        internal virtual void EngineUpdate() { }

        internal Component Clone() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            if (!owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            Scene.Coroutines.Add(c);
            c.Step();
            return c;
        }

        public void Invoke(string methodName, float time)
        {
            Scene.Invokes.Add(new Scene.Invocation { target = this, method = methodName, due = Time.time + time });
        }

        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal void Message(string message)
        {
            if (!messages.TryGetValue((GetType(), message), out MethodInfo m))
            {
                for (Type t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(GetType(), message)] = m;
            }
            if (m != null) m.Invoke(this, null);
        }

        internal override void EngineUpdate()
        {
            if (!started)
            {
                started = true;
                Message("Start");
            }
            Message("Update");
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, while Unity gives a plain Transform
            // to objects outside a UI.
            RectTransform t = new RectTransform();
            t.owner = this;
            components.Add(t);
            Scene.Roots.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.owner = this;
            components.Add(c);
            if (activeInHierarchy) Wake(c);
            return c;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) WakeIfLive();
            else Scene.StopDeadCoroutines();
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : default(T);
        }

        // As in Unity, the object itself is always searched, its children only when they are active in the
        // hierarchy unless includeInactive.
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive, true);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found, bool includeInactive, bool self)
        {
            if (!self && !includeInactive && !activeInHierarchy) return;
            foreach (Component c in components)
            {
                if (c is T t) found.Add(t);
            }
            foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive, false);
        }

        internal T FindLive<T>() where T : Object
        {
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (!child.gameObject.activeSelf) continue;
                T found = child.gameObject.FindLive<T>();
                if (found != null) return found;
            }
            return null;
        }

        internal void WakeIfLive()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in components.ToArray()) Wake(c);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.WakeIfLive();
        }

        private static void Wake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            if (c is MonoBehaviour m) m.Message("Awake");
        }

        // Every live component of this tree, parents first, for one frame's Update.
        internal void CollectLive(List<Component> live)
        {
            if (!active) return;
            live.AddRange(components);
            foreach (Transform child in transform.children) child.gameObject.CollectLive(live);
        }

        internal void DestroyTree()
        {
            transform.SetParent(null);
            Scene.Roots.Remove(this);
            MarkDestroyed();
            Scene.StopDeadCoroutines();
        }

        private void MarkDestroyed()
        {
            destroyed = true;
            foreach (Component c in components)
            {
                c.destroyed = true;
                Scene.Forget(c);
            }
            foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                // This is a shallow copy: fields that refer to objects inside the copied tree
                // still point at the originals, whereas Unity remaps them to the copies.
                Component clone = c.Clone();
                clone.owner = copy;
                clone.awoken = false;
                clone.started = false;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform.children) child.gameObject.Copy().transform.SetParent(copy.transform);
            return copy;
        }
    }
}
