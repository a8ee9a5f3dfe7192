// Stand-in for HutongGames.PlayMaker.FsmStateAction (PlayMaker): base of the custom actions; a test plays the state.
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class FsmStateAction
    {
        Fsm fsm;
        GameObject owner;

        // A fresh Fsm (with no component) unless one is set.
        public Fsm Fsm
        {
            get => fsm ??= new Fsm();
            set => fsm = value;
        }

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
