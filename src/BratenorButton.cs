using UnityEngine;
using InputEventNS;

/// <summary>
/// A sprite button: raises ButtonPressedEvent when pressed and released on its collider while the
/// component is enabled.
/// </summary>
public class BratenorButton : MonoBehaviour {

	public event System.Action ButtonPressedEvent;

	private InputHandler touchOrMouseListener;
	private bool isTouched;

	// Listening only while enabled, so a button switched off or hidden takes no taps.
	void OnEnable()
	{
		touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, null, TouchOrMouseEnd);
	}

	void OnDisable()
	{
		isTouched = false;
		InputEvent.RemoveListener(touchOrMouseListener);
	}

	void TouchOrMouseStart(InputHandler handler)
	{
		isTouched = IsUnder((InputHandlerPointer)handler);
	}

	void TouchOrMouseEnd(InputHandler handler)
	{
		if(isTouched && IsUnder((InputHandlerPointer)handler))
		{
			if(ButtonPressedEvent != null)
			{
				ButtonPressedEvent();
			}
		}
		isTouched = false;
	}

	bool IsUnder(InputHandlerPointer touch)
	{
		Vector3 wp = Camera.main.ScreenToWorldPoint(touch.currentPosition);
		Collider2D col = GetComponent<Collider2D>();
		return col != null && col == Physics2D.OverlapPoint(new Vector2(wp.x, wp.y));
	}
}
