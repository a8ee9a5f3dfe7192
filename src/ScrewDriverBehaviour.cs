using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The draggable screwdriver (tag "screwdriver", a trigger collider). Attached pieces tell it which
/// slots it overlaps. Released over one or more, it takes the piece off the nearest slot, then goes
/// back to its place.
/// </summary>
public class ScrewDriverBehaviour : MonoBehaviour {

	private List<ReferenceColliderBehaviour> overlappingColliders = new List<ReferenceColliderBehaviour>();

	private InputEventNS.InputHandler touchOrMouseListener;

	private bool isTouched;
	private Vector3 offset;
	private Vector3 originalPosition;

	void Start()
	{
		originalPosition = transform.localPosition;
	}

	void TouchOrMouseStart(InputEventNS.InputHandler handler)
	{
		InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer) handler;
		Vector3 wp = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition);

		if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(new Vector2(wp.x, wp.y))) {
			offset = transform.position - wp;
			isTouched = true;
		}
	}

	void TouchOrMouseChange(InputEventNS.InputHandler handler)
	{
		if (isTouched) {
			InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer) handler;
			Vector3 finalPosition = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition) + offset;
			transform.position = new Vector3(finalPosition.x, finalPosition.y, transform.position.z);
		}
	}

	/// <summary>
	/// With several overlapping slots, the one whose centre is nearest wins.
	/// </summary>
	void TouchOrMouseEnd(InputEventNS.InputHandler handler)
	{
		if (isTouched) {
			isTouched = false;

			if (overlappingColliders.Count > 0) {
				List<float> distances = new List<float>();
				foreach (ReferenceColliderBehaviour refObj in overlappingColliders) {
					distances.Add(Vector2.Distance(transform.position, refObj.transform.position));
				}
				ReferenceColliderBehaviour nearest = overlappingColliders[distances.IndexOf(distances.Min())];
				ArtModelController.SharedController().ScrewDriverReleasedOnCollider(nearest);
			}

			// A removed piece sends no exit, so the list is cleared rather than left stale.
			transform.localPosition = originalPosition;
			overlappingColliders.Clear();
		}
	}

	public void AddOverLappingCollider(ReferenceColliderBehaviour otherCollider)
	{
		overlappingColliders.Add(otherCollider);
	}

	public void RemovedOverLappingCollider(ReferenceColliderBehaviour otherCollider)
	{
		overlappingColliders.Remove(otherCollider);
	}

	void OnEnable()
	{
		touchOrMouseListener = InputEventNS.InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1f);
	}

	void OnDisable()
	{
		InputEventNS.InputEvent.RemoveListener(touchOrMouseListener);
	}
}
