/*
 * When the state is entered, compares Application.platform with the chosen platform, sends
 * platformEvent only on a match, and finishes at once either way, so each action instance tests
 * exactly one platform.
 */
using UnityEngine;
using HutongGames.PlayMaker;

[HutongGames.PlayMaker.Tooltip("Check which platform we are running, useful to set various type of input corresponding to platform used use one action per platform")]
[ActionCategory(ActionCategory.Application)]
public class CheckPlatform : FsmStateAction
{
    public RuntimePlatform platform;
    public FsmEvent platformEvent;
    
    public override void Reset()
    {
        platform = RuntimePlatform.OSXEditor;
		platformEvent = null;
    }
    
    public override void OnEnter ()
    {
		DoCheckPlatform ();
		Finish();
    }

	void DoCheckPlatform()
	{
		if (Application.platform == platform)
		{
			Fsm.Event(platformEvent);
		}
	}
}
