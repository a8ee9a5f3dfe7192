// Stand-in for UnityEngine.AudioSource (Unity engine): nothing is heard; every clip played (by Play or
// PlayClipAtPoint) is appended to `played` and logged.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public static readonly List<AudioClip> played = new List<AudioClip>();

        public AudioClip clip;

        public void Play()
        {
            if (clip != null) Record(clip, 1f);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            if (clip != null) Record(clip, volume);
        }

        static void Record(AudioClip clip, float volume)
        {
            played.Add(clip);
            Debug.Log("Audio played: " + clip.name + " (volume " + volume + ")");
        }

        internal static void ResetState() => played.Clear();
    }
}
