/*
 * Enables or disables 2D colliders on the owner or a chosen object, and on its children when
 * recursive is set, then finishes.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("_Common")]
	[Tooltip("Sets or toggle the visibility on a game object.")]
	public class SetColliders : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;

		[Tooltip("Turn colliders on or off")]
		public FsmBool collidersOn;

		[Tooltip("Get all the children colliders as well?")]
		public bool recursive;
		
		public override void Reset()
		{
			gameObject = null;
			collidersOn = false;
			// By default the action turns colliders off, including those on children.
			recursive = true;
		}

		public override void OnEnter()
		{
			if (gameObject.OwnerOption == OwnerDefaultOption.UseOwner)
			{
				DoSetColliders(Owner);
			}
			else
			{
				DoSetColliders(gameObject.GameObject.Value);
			}

			Finish();
		}


		void DoSetColliders(GameObject go)
		{
			// A null target object leaves everything unchanged.
			if (go == null)
			{
				return;
			}

			// GetComponentsInChildren also returns the root's own collider but skips inactive
			// children. In recursive mode the root is therefore set twice, to the same value.
			Collider2D[] colliders = go.GetComponentsInChildren<Collider2D>();
			Collider2D collider = go.GetComponent<Collider2D>();
		
			if(collider!=null)
			{
				collider.enabled = collidersOn.Value;
			}
			
			if (!recursive)
				return;

			foreach (Collider2D c in colliders)
			{
				c.enabled = collidersOn.Value;
			}
		}
	}
}
