/*
 * On entering, calls the static MoteManager.SaveMotes and then finishes straight away.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.UI)]
	[Tooltip("Forces Motes to be saved.")]
	public class SaveMotes : FsmStateAction
	{
		public override void Reset()
		{

		}
		
		public override void OnEnter()
		{
			MoteManager.SaveMotes();
			
			Finish();
		}
	}
}
