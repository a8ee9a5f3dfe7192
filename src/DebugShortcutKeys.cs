/*
 * Debug hotkeys: F1 to F10 focus the camera on rooms 1 to 10, and the number row 1 to 9, then 0,
 * minus and equals, set the PlayMaker global selectedItem to 1 through 12.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using FsmVariables = HutongGames.PlayMaker.FsmVariables;


public class DebugShortcutKeys : MonoBehaviour {
	private EscapeMainCamera mainCamera;

	void Start () {
	
	}

	void Update () {

		// The camera is found through the PlayMaker global "main Camera" while the field is null,
		// and a frame that does the lookup handles no keys; it is retried each frame until a
		// reference is held.
		if (mainCamera == null) {
			mainCamera = FsmVariables.GlobalVariables.GetFsmGameObject ("main Camera").Value.GetComponent<EscapeMainCamera>();
			return;
		}


		// An else-if chain, so only the first pressed key in this order counts in a frame, and
		// function keys take priority over number keys.
		if (Input.GetKeyDown (KeyCode.F1)) { 
			mainCamera.FocusRoom(1);
		} else if (Input.GetKeyDown (KeyCode.F2)) {
			mainCamera.FocusRoom(2);
		} else if (Input.GetKeyDown (KeyCode.F3)) {
			mainCamera.FocusRoom(3);
		} else if (Input.GetKeyDown (KeyCode.F4)) {
			mainCamera.FocusRoom(4);
		} else if (Input.GetKeyDown (KeyCode.F5)) {
			mainCamera.FocusRoom(5);
		} else if (Input.GetKeyDown (KeyCode.F6)) {
			mainCamera.FocusRoom(6);
		} else if (Input.GetKeyDown (KeyCode.F7)) {
			mainCamera.FocusRoom(7);
		} else if (Input.GetKeyDown (KeyCode.F8)) {
			mainCamera.FocusRoom(8);
		} else if (Input.GetKeyDown (KeyCode.F9)) {
			mainCamera.FocusRoom(9);
		} else if (Input.GetKeyDown (KeyCode.F10)) {
			mainCamera.FocusRoom(10);
		} else if (Input.GetKeyDown (KeyCode.Alpha1)) { 
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 1;
		} else if (Input.GetKeyDown (KeyCode.Alpha2)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 2;
		} else if (Input.GetKeyDown (KeyCode.Alpha3)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 3;
		} else if (Input.GetKeyDown (KeyCode.Alpha4)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 4;
		} else if (Input.GetKeyDown (KeyCode.Alpha5)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 5;
		} else if (Input.GetKeyDown (KeyCode.Alpha6)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 6;
		} else if (Input.GetKeyDown (KeyCode.Alpha7)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 7;
		} else if (Input.GetKeyDown (KeyCode.Alpha8)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 8;
		} else if (Input.GetKeyDown (KeyCode.Alpha9)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 9;
		} else if (Input.GetKeyDown (KeyCode.Alpha0)) {
			// Alpha0 maps to 10, following the keyboard order after 9.
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 10;
		} else if (Input.GetKeyDown (KeyCode.Minus)) { 
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 11;
		} else if (Input.GetKeyDown (KeyCode.Equals)) {
			FsmVariables.GlobalVariables.GetFsmInt("selectedItem").Value= 12;
		}
	}
}
