// Stand-in for the Unity engine: coroutines stepped once a frame (null, WaitForSeconds, a yielded Coroutine or IEnumerator).
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private object waitingFor;
        private float resumeAt;
        private int steppedFrame = -1;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready()
        {
            if (steppedFrame == Time.frameCount) return false;
            if (waitingFor is Coroutine c) return c.done;
            return Time.time >= resumeAt;
        }

        internal void Step()
        {
            waitingFor = null;
            steppedFrame = Time.frameCount;
            if (!owner.gameObject.activeInHierarchy || !routine.MoveNext())
            {
                done = true;
                return;
            }
            object current = routine.Current;
            if (current is WaitForSeconds w) resumeAt = Time.time + w.seconds;
            else if (current is IEnumerator nested) waitingFor = owner.StartCoroutine(nested);
            else waitingFor = current;
            if (waitingFor is Coroutine c && c.done) waitingFor = null;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
