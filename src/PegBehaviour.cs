/*
 * Lets one peg be dragged and dropped on the board. While a drag is under way, marble triggers
 * report overlaps into collidersList. On release, the nearest overlapped cell is chosen, or the
 * peg's own parent cell if there is none. That cell is passed with the parent cell to
 * MarblesBoard.PegReleased, which snaps the peg there or back.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using InputEventNS;

public class PegBehaviour : MonoBehaviour {

	/// <summary>
	/// Peg position minus pointer position at the press, which keeps the peg from jumping to the
	/// pointer.
	/// </summary>
	private Vector3 offset = new Vector3 (0, 0, 0);


	private List<MarbleCollider> collidersList;
	private MarbleCollider snappingCollider;

	private bool isTouched = false;
	InputHandler touchOrMouseListener;


	void Start () {
		collidersList = new List<MarbleCollider> ();
	}

	public void AddOverLappingCollider(MarbleCollider mar){
		collidersList.Add (mar);
	}

	public void RemoveOverLappingCollider(MarbleCollider mar) {
		collidersList.Remove (mar);
	}

	public void SnapToOriginalPosition() {
		transform.localPosition = new Vector3 (0, 0, transform.localPosition.z);
	}

	public void SnapToNewPosition(MarbleCollider mar) {
		// set snap transform as its parent then position to 0,0
		transform.parent = mar.transform;
		transform.localPosition = new Vector3 (0, 0, transform.localPosition.z);

	}

	private void TouchOrMouseStart(InputHandler handler)
	{
		InputHandlerPointer pointer = (InputHandlerPointer)handler;
		Vector3 vec = Camera.main.ScreenToWorldPoint (pointer.currentPosition);
		Vector2 point = new Vector2 (vec.x, vec.y);
		// A drag starts only if OverlapPoint at the press returns this peg's collider.
		if (GetComponent <Collider2D>() == Physics2D.OverlapPoint(point)) {

			offset = gameObject.transform.position - vec;
			isTouched = true;
			// Drops overlaps from before the drag, so only cells entered while dragging are
			// candidates.
			collidersList.Clear();
			snappingCollider = null;
			Debug.Log ("Peg Touch started");
		}
	}

	private void TouchOrMouseChange(InputHandler handler)
	{
		if (isTouched) {
			InputHandlerPointer pointer = (InputHandlerPointer)handler;
			Vector3 vec = Camera.main.ScreenToWorldPoint (pointer.currentPosition);
			Vector3 curPos = vec + offset;
			// Keeps the peg's own z, moving it only in x and y.
			gameObject.transform.position = new Vector3( curPos.x,curPos.y,  gameObject.transform.position.z);

			Debug.Log ("Peg Touch Moved");
		}
	}

	private void TouchOrMouseEnd(InputHandler handler)
	{
		if (isTouched) {
			isTouched = false;
			UpdateSnappingCollider();
			if (snappingCollider != null) {
				// transform.parent is the cell the peg sits on, as SnapToNewPosition re-parents it
				// on each valid move.
				MarblesBoard.GetInstance ().PegReleased (this, transform.parent.gameObject, snappingCollider.gameObject);
			}
			Debug.Log ("Peg Touch Ended");
		}
	}

	void OnEnable(){
		touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd);
	}

	void OnDisable(){
		InputEvent.RemoveListener(touchOrMouseListener);
		
	}

	// This is a helper function - calculates which collider is closest that's still being covered
	private void UpdateSnappingCollider(){
		if (collidersList != null && collidersList.Count > 0) {
			// If multiple are touched, set the snap to the collider closest to the peg
			if (collidersList.Count == 1) {
				snappingCollider = collidersList[0];
			} else {
				List<float> distances = new List<float> ();

				foreach (MarbleCollider mar in collidersList) {
					distances.Add (Vector2.Distance (transform.position, mar.transform.position));
				}
				// When distances tie, the first-listed cell wins.
				int index = distances.IndexOf (distances.Min());
				snappingCollider = collidersList[index];
			}
		}
		if (snappingCollider == null) {
			 // With no overlap the peg's parent cell is chosen; PegReleased then sees the same
			 // cell and snaps the peg back.
			 snappingCollider = transform.parent.GetComponent<MarbleCollider> ();
		}
	}
}
