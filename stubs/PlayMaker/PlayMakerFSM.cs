// Stand-in for PlayMakerFSM (PlayMaker): an FSM component that records the events sent to it and holds its variables.
using System.Collections.Generic;
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    Fsm fsm;

    // A copy made by Instantiate may still point at the original's Fsm: it then gets its own,
    // with copies of the variables (as Unity's serialization would give it).
    public Fsm Fsm
    {
        get
        {
            if (fsm == null || !ReferenceEquals(fsm.FsmComponent, this))
                fsm = new Fsm(this, fsm != null ? fsm.Variables.Copy() : new FsmVariables());
            return fsm;
        }
    }

    public FsmVariables FsmVariables => Fsm.Variables;

    // The events sent to this FSM, in order.
    public List<string> sentEvents => Fsm.sentEvents;

    public void SendEvent(string eventName)
    {
        sentEvents.Add(eventName);
        Debug.Log("PlayMakerFSM " + name + ": event \"" + eventName + "\"");
    }
}
