/*
 * Lets the player drag this sprite onto a target collider by touch or mouse, through a listener
 * held only while enabled. A drag starts only when this object's collider is the one under the
 * pointer; a release with the object's position inside the target sends activate to the target's
 * FSM and then destroys the object or snaps it back and sends an optional event, while a miss
 * shows a localized message and snaps it back.
 */
using UnityEngine;

public class DragItemToTarget : MonoBehaviour {
	
	private Vector3 offset = new Vector3(0, 0, 0);
	private Vector3 originalLocalPosition;
	private InputEventNS.InputHandler touchOrMouseListener = null;
	private bool isTouched = false;
	
	public GameObject target;
	public string localizationKey;
	public string playmakerEventIfSuccess;
	public bool destroyAfterSuccess = true;
	public bool moveToDefaultSortingLayerIfDragging = false;
	private string cachedSortingLayer = string.Empty;

	void Start () {
		originalLocalPosition = gameObject.transform.localPosition;
		// Taken from this object's own renderer so every child renderer can be set back to it
		// after a drag.
		cachedSortingLayer = GetComponent<SpriteRenderer>().sortingLayerName;
	}

	private void TouchOrMouseStart(InputEventNS.InputHandler handler)
	{
		InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer)handler;	
		Vector3 worldPos = Camera.main.ScreenToWorldPoint (handlerPointer.currentPosition);
		Vector2 pos = new Vector2(worldPos.x, worldPos.y);
		
		// Physics2D.OverlapPoint returns a single collider, so another collider over the same
		// point can keep the drag from starting.
		if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint (pos)) {
			gameObject.transform.rotation = Quaternion.identity;
			// The offset stops the object jumping to the pointer: an object at (2, 1) grabbed at
			// (1.5, 1) gets offset (0.5, 0), and a pointer at (3, 2) then puts it at (3.5, 2).
			offset = gameObject.transform.position - worldPos;
			isTouched = true;
			
			if (moveToDefaultSortingLayerIfDragging) {
				SpriteRenderer[] render = this.GetComponentsInChildren<SpriteRenderer>();
				foreach (SpriteRenderer sprite in render) {
					sprite.sortingLayerName = "Default";
				}
			}
		}

	}
	
	private void TouchOrMouseChange(InputEventNS.InputHandler handler)
	{
		if (isTouched) {
			InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer)handler;
			Vector3 worldPos = Camera.main.ScreenToWorldPoint (handlerPointer.currentPosition);
			gameObject.transform.position = new Vector3 (worldPos.x + offset.x, worldPos.y + offset.y, gameObject.transform.position.z);
		}
	}

	private void TouchOrMouseEnd(InputEventNS.InputHandler handler)
	{
		if (isTouched) {
			isTouched = false;
			Vector3 endPosition = transform.position;
			Vector2 itemPosition = new Vector2(transform.position.x, transform.position.y);
			// Only the object's pivot point is tested against the target, not its whole shape.
			if (target.GetComponent<Collider2D>().OverlapPoint(itemPosition)) {
				target.GetComponent<PlayMakerFSM>().SendEvent("activate");
				if (destroyAfterSuccess) {
					Destroy(gameObject);
				}
				else {
					gameObject.transform.localPosition = originalLocalPosition;
					if (!string.IsNullOrEmpty(playmakerEventIfSuccess)) {
						GetComponent<PlayMakerFSM>().SendEvent(playmakerEventIfSuccess);
					}
				}
			} else {
				Helper.LocalizeKeyToTopBar(localizationKey);
				gameObject.transform.localPosition = originalLocalPosition;
			}
			
			if (moveToDefaultSortingLayerIfDragging) {
				SpriteRenderer[] render = this.GetComponentsInChildren<SpriteRenderer>();
				foreach (SpriteRenderer sprite in render) {
					sprite.sortingLayerName = cachedSortingLayer;
				}
			}
		}
	}
	
	void OnEnable()
	{
		touchOrMouseListener = InputEventNS.InputEvent.AddListenerTouchOrMouse (TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1f);
	}

	void OnDisable() 
	{
		InputEventNS.InputEvent.RemoveListener (touchOrMouseListener);
	}
}
