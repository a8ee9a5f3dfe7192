// Stand-in for UnityEngine.ParticleSystem (Unity engine): no particles, only the play state. A system is alive
// while it plays: `duration` seconds of game time after Play (or after it is made, with playOnAwake), or until
// Stop when it loops.
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool loop;
        public bool playOnAwake = true;
        public bool enableEmission = true;

        // The play state is kept outside the fields, so that a copy made by Instantiate starts afresh.
        class PlayState { public bool controlled, playing; public float startTime; }
        static readonly ConditionalWeakTable<ParticleSystem, PlayState> states = new ConditionalWeakTable<ParticleSystem, PlayState>();

        public ParticleSystem() => states.Add(this, new PlayState { startTime = Time.time });

        PlayState State => states.GetValue(this, _ => new PlayState { startTime = Time.time });

        public bool isPlaying
        {
            get
            {
                PlayState s = State;
                bool playing = s.controlled ? s.playing : playOnAwake;
                return playing && (loop || Time.time < s.startTime + duration);
            }
        }

        public void Play(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                PlayState s = ps.State;
                s.controlled = s.playing = true;
                s.startTime = Time.time;
            }
        }

        public void Stop(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.State.controlled = true;
                ps.State.playing = false;
            }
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
