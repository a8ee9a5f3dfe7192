/*
 * Reports a finished subhint, identified by major and minor IDs, to the HintManager on the object
 * named "HintsPanel", and then finishes.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("_Common")]
	[Tooltip("Sends a task complete to the hint panel.")]
	public class HintComplete : FsmStateAction
	{
		[RequiredField]
		[Tooltip("Major Hint")]
		public FsmInt majorHintID;

		[Tooltip("Minor Hint")]
		public FsmInt minorHintID;


		public override void Reset()
		{
			majorHintID = 0;
			minorHintID = 0;
		}
		
		public override void OnEnter()
		{
			SendHintComplete();
			
			Finish();
		}
		
		void SendHintComplete()
		{
			GameObject hintsPanel = GameObject.Find("HintsPanel");
			// Checking the object before GetComponent means a missing panel or a missing component
			// both reach the log branch instead of throwing.
			HintManager hintManager = hintsPanel != null ? hintsPanel.GetComponent<HintManager>() : null;
			if(hintManager != null)
			{
				hintManager.SubhintComplete(majorHintID.Value, minorHintID.Value);
			}
			else
			{
				Debug.Log("No hintmanager in scene!");
			}
		}
	}
}
