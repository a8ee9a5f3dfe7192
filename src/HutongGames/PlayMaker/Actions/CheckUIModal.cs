/*
 * Reads isShowingModal from the EscapeMainCamera on the object named "Main Camera", sends the
 * matching one of two events, and finishes. That object and component must exist for the lookup to
 * succeed.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.UI)]
	[Tooltip("Check if there is a UI modal.")]
	public class CheckUIModal : FsmStateAction
	{
		public FsmEvent isShowingModalEvent;
		public FsmEvent isNotShowingModalEvent;

		public override void Reset()
		{

		}

		public override void OnEnter()
		{
			bool checkForModal = GameObject.Find("Main Camera").GetComponent<EscapeMainCamera>().isShowingModal;

			if(checkForModal == true)
			{
				Fsm.Event(isShowingModalEvent);
			}
			else
			{
				Fsm.Event(isNotShowingModalEvent);
			}

			Finish();
		}
	}
}
