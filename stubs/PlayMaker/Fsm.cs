// Stand-in for HutongGames.PlayMaker.Fsm (PlayMaker): keeps the events that actions fire.
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public class Fsm
    {
        // Shared event data, static as in PlayMaker.
        public static FsmEventData EventData = new FsmEventData();

        // Events fired by Event(...), in order; firedEventData holds EventData.StringData at each one.
        public readonly List<string> firedEvents = new List<string>();
        public readonly List<string> firedEventData = new List<string>();
        // Events sent to the owning PlayMakerFSM.
        internal readonly List<string> sentEvents = new List<string>();

        public PlayMakerFSM FsmComponent { get; }
        public FsmVariables Variables { get; }
        public GameObject GameObject => FsmComponent != null ? FsmComponent.gameObject : null;

        public Fsm() : this(null, new FsmVariables()) { }

        internal Fsm(PlayMakerFSM component, FsmVariables variables)
        {
            FsmComponent = component;
            Variables = variables;
        }

        public void Event(string eventName)
        {
            firedEvents.Add(eventName);
            firedEventData.Add(EventData.StringData);
            Debug.Log("Fsm event \"" + eventName + "\"");
        }

        public void Event(FsmEvent fsmEvent)
        {
            if (fsmEvent != null)
                Event(fsmEvent.Name);
        }

        // Records the event, then, for a GameObject target, sends it to every PlayMakerFSM of that object.
        public void Event(FsmEventTarget eventTarget, FsmEvent fsmEvent)
        {
            if (fsmEvent == null)
                return;
            Event(fsmEvent.Name);
            if (eventTarget != null && eventTarget.target == FsmEventTarget.EventTarget.GameObject)
            {
                GameObject go = GetOwnerDefaultTarget(eventTarget.gameObject);
                if (go != null)
                    foreach (PlayMakerFSM fsm in go.GetComponents<PlayMakerFSM>())
                        fsm.SendEvent(fsmEvent.Name);
            }
        }

        public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault)
        {
            return ownerDefault.OwnerOption == OwnerDefaultOption.UseOwner ? GameObject : ownerDefault.GameObject.Value;
        }
    }
}
