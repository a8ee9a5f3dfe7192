/*
 * On entering, sends "isCorrect" at most once, and only if some entry in name equals the owner's
 * object name while the owner option is UseOwner. This action does not call Finish.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions

{
	[ActionCategory("Bratenor")]
	[Tooltip("Hide Object Routine With Name")]
	public class BratenorHideObject : FsmStateAction
	{
		public FsmOwnerDefault fsmObject;
		public FsmString[] name;

		public override void Reset()
		{
			
		}

		public override void OnEnter()
		{

			for(int i = 0; i < name.Length; i++)
			{
				if(name[i].Value == Owner.gameObject.name && fsmObject.OwnerOption == OwnerDefaultOption.UseOwner){
					Fsm.Event("isCorrect");
					break;
				}
			}

		}

	}
}
