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
            if (eventName == null)
                return;
            firedEvents.Add(eventName);
            firedEventData.Add(EventData.StringData);
            Debug.Log("Fsm event \"" + eventName + "\"");
        }

        public void Event(FsmEvent fsmEvent)
        {
            if (fsmEvent != null)
                Event(fsmEvent.Name);
        }

        public void Event(FsmEventTarget eventTarget, FsmEvent fsmEvent)
        {
            if (fsmEvent != null)
                Event(eventTarget, fsmEvent.Name);
        }

        // Records the event, then passes it to the target FSMs: every PlayMakerFSM of a target
        // GameObject, or the one named component. BroadcastAll is only recorded.
        public void Event(FsmEventTarget eventTarget, string eventName)
        {
            Event(eventName);
            if (eventName == null || eventTarget == null)
                return;
            if (eventTarget.target == FsmEventTarget.EventTarget.FSMComponent)
            {
                if (eventTarget.fsmComponent != null)
                    eventTarget.fsmComponent.SendEvent(eventName);
            }
            else if (eventTarget.target == FsmEventTarget.EventTarget.GameObject)
            {
                GameObject go = GetOwnerDefaultTarget(eventTarget.gameObject);
                if (go != null)
                    foreach (PlayMakerFSM fsm in go.GetComponents<PlayMakerFSM>())
                        fsm.SendEvent(eventName);
            }
        }

        public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault)
        {
            if (ownerDefault == null || ownerDefault.OwnerOption == OwnerDefaultOption.UseOwner)
                return GameObject;
            return ownerDefault.GameObject != null ? ownerDefault.GameObject.Value : null;
        }
    }
}
