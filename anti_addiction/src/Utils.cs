using UnityEngine;

namespace com.alraria.unity.anti_addiction.Core.UI.Scripts
{
    internal static class Utils
    {
        /// <summary>
        /// The component T on the descendant of parent named childName, active or not; null when there is none.
        /// </summary>
        public static T GetChildrenComponent<T>(Component parent, string childName) where T : Component
        {
            foreach (T component in parent.GetComponentsInChildren<T>(true))
            {
                if (component.name == childName)
                {
                    return component;
                }
            }
            return null;
        }
    }
}
