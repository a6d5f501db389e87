// Stand-in for the Unity engine: Transform and RectTransform (position, scale, parent and children).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Transform parent { get { return parentTransform; } }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Scene.Roots.Remove(gameObject);
            // Local position is kept, while Unity's SetParent keeps the world position by default.
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else if (!gameObject.destroyed) Scene.Roots.Add(gameObject);
        }

        public void Translate(Vector3 translation) { localPosition = localPosition + translation; }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = value; } }
    }
}
