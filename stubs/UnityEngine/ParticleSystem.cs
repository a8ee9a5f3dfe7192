// Stand-in for UnityEngine.ParticleSystem (Unity engine): no particles, only the play state. A system plays
// from when it is made (play on awake) or from Play, for `duration` seconds of game time, or until Stop when
// it loops.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool loop;
        public bool enableEmission = true;

        // Not copied by Instantiate (as Unity skips non-serialized fields), so a copy starts afresh.
        [NonSerialized] bool playing = true;
        [NonSerialized] float startTime = Time.time;

        public bool isPlaying => playing && (loop || Time.time < startTime + duration);

        public void Play(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.playing = true;
                ps.startTime = Time.time;
            }
        }

        public void Stop(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) ps.playing = false;
        }

        public void Clear(bool withChildren = true) { }

        public bool IsAlive(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
                if (ps.isPlaying) return true;
            return false;
        }

        ParticleSystem[] Systems(bool withChildren) =>
            withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
    }
}
