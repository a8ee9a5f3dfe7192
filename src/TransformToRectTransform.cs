/*
 * Places this UI element over a world object once at Start and copies that object's scale.
 */
using UnityEngine;

public class TransformToRectTransform : MonoBehaviour {

	public GameObject WorldObject;
	public Canvas canvas;
	RectTransform UI_Element;
	
	// Use this for initialization
	void Start () {
	
		RectTransform CanvasRect = canvas.GetComponent<RectTransform>();
		RectTransform UI_Element = GetComponent<RectTransform>();
		
		// Viewport coordinates run from 0 to 1, and subtracting half the canvas size centres them.
		// For example, 0.75 on an 800-wide canvas gives 600 - 400 = 200.
		Vector2 ViewportPosition = Camera.main.WorldToViewportPoint( WorldObject.transform.position );
		Vector2 WorldObject_ScreenPosition = new Vector2(
			((ViewportPosition.x * CanvasRect.sizeDelta.x)-(CanvasRect.sizeDelta.x * 0.5f)),
			((ViewportPosition.y * CanvasRect.sizeDelta.y)-(CanvasRect.sizeDelta.y * 0.5f)));        
		UI_Element.anchoredPosition = WorldObject_ScreenPosition;
		UI_Element.localScale = WorldObject.transform.localScale;
	}
	
}
