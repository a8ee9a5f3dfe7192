/*
 * Turns a press and release on this key into one key press for the controller.
 */
using UnityEngine;
using InputEventNS;

public class MasterMindInputButton : MonoBehaviour {
	public MasterMindController manager;
	public MasterMindPassword key;
	public MasterMindKeyType type;

	bool isTouched= false;
	InputHandler touchOrMouseListener;

	// Use this for initialization
	void OnEnable () {
		touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, null, TouchOrMouseEnd);
	}

	private void TouchOrMouseStart(InputHandler handler)
	{
		InputHandlerPointer pointer = (InputHandlerPointer)handler;
		Vector3 vec = Camera.main.ScreenToWorldPoint (pointer.currentPosition);
		Vector2 point = new Vector2 (vec.x, vec.y);
		// OverlapPoint returns a single collider, so the press counts only if that collider is
		// this key's and input is allowed.
		if (manager.isTouchAvaible &&  GetComponent <Collider2D>() == Physics2D.OverlapPoint(point)) {
			isTouched = true;
		}
	}

	private void TouchOrMouseEnd(InputHandler handler)
	{
		if (isTouched) {
			isTouched = false;
			// Fires on any release after a press that started on the key, wherever the pointer
			// ends.
			manager.InputKeyPressed (key, type);
		}
	}


	void OnDisable(){
		InputEvent.RemoveListener(touchOrMouseListener);

	}



}
