// Stand-in for the Unity engine: sound (a line on the console for each clip played), Animator and CanvasGroup.
using UnityEngine.UI;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play() { PlayOneShot(clip, 1); }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            System.Console.WriteLine("♪ " + (clip == null ? "(no clip)" : clip.name) + " volume " + volume * volumeScale);
        }

        // Nothing plays for real, so there is nothing to stop.
        public void Stop() { }
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        /// <summary>The last state played.</summary>
        public string state;
        /// <summary>Sprites stepped onto this object's Image, one a frame, while speed is above 0.</summary>
        public Sprite[] clip;
        private int frame;

        public void Play(string stateName) { state = stateName; }

        internal override void EngineUpdate()
        {
            if (clip == null || clip.Length == 0 || speed <= 0) return;
            GetComponent<Image>().sprite = clip[frame];
            frame = (frame + 1) % clip.Length;
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }
}
