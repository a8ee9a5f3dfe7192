// Stand-in for HutongGames.PlayMaker.FsmStateAction (PlayMaker): base of the custom actions; a test plays the state.
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class FsmStateAction
    {
        GameObject owner;

        // Set by whoever plays the state (a test).
        public Fsm Fsm { get; set; }

        // The set owner, else the GameObject of the Fsm's component.
        public GameObject Owner
        {
            get => owner != null ? owner : Fsm.GameObject;
            set => owner = value;
        }

        public bool Finished { get; private set; }

        public virtual void Reset() { }
        public virtual void OnEnter() { }
        public virtual void OnUpdate() { }

        public void Finish()
        {
            Finished = true;
        }
    }
}
