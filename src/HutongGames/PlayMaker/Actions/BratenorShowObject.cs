using UnityEngine;

namespace HutongGames.PlayMaker.Actions

{
	[ActionCategory("Bratenor")]
	[Tooltip("Show Object Routine")]
	public class BratenorShowObject : FsmStateAction
	{
		public FsmOwnerDefault fsmObject;

		public override void Reset()
		{
			
		}

		public override void OnEnter()
		{

			// Sends "isCorrect" only when Fsm.EventData's string, as set by a sender such as
			// SendMultipleEventsWithData, equals the owner's name under UseOwner.
			if(Fsm.EventData.StringData == Owner.gameObject.name && fsmObject.OwnerOption == OwnerDefaultOption.UseOwner){
				Fsm.Event("isCorrect");
			}

		}

	}
}
