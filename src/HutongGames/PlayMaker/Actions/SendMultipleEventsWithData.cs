/*
 * Sends events that each carry a string in Fsm.EventData.StringData. With sendAll, every entry is
 * sent in order and the action finishes. Otherwise, each entry into the state sends one entry,
 * advances arrayIndex and fires "next" without finishing.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{

	[System.Serializable]
	public class DataEvent
	{
		public FsmEventTarget target;
		public string data;
		public FsmEvent sendEvent;
	}

	[ActionCategory(ActionCategory.StateMachine)]
	[Tooltip("Sends an Event after an optional delay. NOTE: To send events between FSMs they must be marked as Global in the Events Browser.")]
	public class SendMultipleEventsWithData : FsmStateAction
	{
		[Tooltip("Events")]
		public int arrayIndex;
		public bool sendAll;
		public DataEvent[] events;

		public override void Reset()
		{

		}

		public override void OnEnter()
		{
			
			if(!sendAll)
			{
				// The string is set before each send, so a receiver such as BratenorShowObject
				// sees that entry's data.
				Fsm.EventData.StringData = events[arrayIndex].data;
				Fsm.Event(events[arrayIndex].target, events[arrayIndex].sendEvent);
				// arrayIndex is a field, so it survives between entries: entering three times
				// sends entries 0, 1 and 2.
				arrayIndex++;
				Fsm.Event("next");
			}
			else
			{
				for(int i = 0; i < events.Length; i++)
				{
					Fsm.EventData.StringData = events[i].data;
					Fsm.Event(events[i].target, events[i].sendEvent);
				}

				Finish();
			}
				
		}

		public override void OnUpdate()
		{
			
		}

	}
}
