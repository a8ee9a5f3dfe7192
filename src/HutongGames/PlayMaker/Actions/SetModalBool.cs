/*
 * Writes boolToSet into isShowingModal on the EscapeMainCamera of "Main Camera", the flag
 * CheckUIModal reads, then finishes.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.UI)]
	[Tooltip("Check if there is a UI modal.")]
	public class SetModalBool : FsmStateAction
	{
		public FsmBool boolToSet;

		public override void Reset()
		{

		}

		public override void OnEnter()
		{
			GameObject.Find("Main Camera").GetComponent<EscapeMainCamera>().isShowingModal = boolToSet.Value;
			Finish();
		}
	}
}
