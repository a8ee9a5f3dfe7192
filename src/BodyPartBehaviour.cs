/*
 * Lets a body part be handled by touch or mouse in two modes chosen by IsOccupiedByBody. A loose
 * part is dragged and, on release, handed to the nearest overlapping reference collider through
 * ArtModelController.BodyPartReleased, or sent back to its starting pose. A part already on the
 * body instead rotates its parent around the parent's position, and releasing it asks the
 * controller to check the paper. While attached, trigger contact with a screwdriver-tagged object
 * passes attachingCollider to that screwdriver.
 */
using UnityEngine;
using System.Linq;
using System;
using System.Collections.Generic;

public class BodyPartBehaviour : MonoBehaviour {

	public bool IsPartSnapped;

	public BodyPartPosition position;

	/// <summary>
	/// Set only when a press lands on this part; the change and end handlers ignore presses that
	/// did not.
	/// </summary>
	private bool isTouched;

	/// <summary>
	/// Local pose captured in Start and restored by SnapToOriginalPosition.
	/// </summary>
	private Vector3 originalPosition;
	private Quaternion originalRotation;

	private InputEventNS.InputHandler touchOrMouseListener;
	
	private Vector3 offset = new Vector3(0,0,0);

	public bool IsOccupiedByBody;

	public ReferenceColliderBehaviour attachingCollider;

	[SerializeField] private List<ReferenceColliderBehaviour> overlappingColliders;

	private ReferenceColliderBehaviour snappingCollider;

	private Vector3 startPosition;

	/// <summary>
	/// Pointer angle around the parent's position at the previous event, in degrees.
	/// </summary>
	private float touchDownLookZAngle;

	// Use this for initialization
	void Start () 
	{
		originalPosition = transform.localPosition;
		originalRotation = transform.localRotation;
		overlappingColliders = new List<ReferenceColliderBehaviour> ();	
		IsPartSnapped = false;
	}

	void TouchOrMouseStart (InputEventNS.InputHandler handler)
	{
		InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer) handler;

		if(!IsOccupiedByBody)
		{
			Vector3 wp = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition);
			
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			// Physics2D.OverlapPoint returns a single collider, so the press counts only when that
			// collider is this part's own; a snapped loose part cannot be picked up.
			if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos) && !IsPartSnapped) 
			{
				// Keeps the grabbed point under the pointer instead of jumping the part's centre
				// to it.
				offset = this.gameObject.transform.position - wp;
				isTouched = true;
				Debug.Log ("object touched:" + this.gameObject);
			} 

		}
		else
		{
			Vector3 wp = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition);
			
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos) && IsOccupiedByBody) 
			{
				offset = this.gameObject.transform.position - wp;

				isTouched = true;

				Vector3 tempVec = wp - transform.parent.position;
				tempVec.Normalize();
				
				touchDownLookZAngle = Mathf.Atan2(tempVec.y, tempVec.x)*Mathf.Rad2Deg;
			} 
		}
	}

	void TouchOrMouseChange (InputEventNS.InputHandler handler)
	{
		if(isTouched)
		{
			InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer) handler;

			if(!IsOccupiedByBody)
			{
				Vector3 wp = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition);
				
				Vector3 finalPosition = wp + offset;

				// z is kept, so only x and y follow the pointer.
				this.gameObject.transform.position = new Vector3(finalPosition.x, finalPosition .y, this.gameObject.transform.position.z);
				
				Debug.Log("object moved:"+this.gameObject);
			}
			else
			{
				Vector3 wp = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition);

				Vector3 tempVec = wp - transform.parent.position;
				tempVec.Normalize();

				// The parent turns by the change in pointer angle since the last event, then the
				// new angle is stored. Example: pointer at 30 degrees then 45 turns the parent 15.
				// Atan2 gives -180 to 180, so moving from 179 to -179 gives -358, which Euler
				// treats as the same orientation as +2.
				float tempangle = Mathf.Atan2(tempVec.y, tempVec.x)*Mathf.Rad2Deg;
				tempangle = tempangle - touchDownLookZAngle;

				GameObject parentObject = transform.parent.gameObject;

				parentObject.transform.localRotation= Quaternion.Euler(0 ,0 , tempangle + parentObject.transform.localEulerAngles.z);

				touchDownLookZAngle = Mathf.Atan2(tempVec.y, tempVec.x)*Mathf.Rad2Deg;
			}
		}
	}

	void TouchOrMouseEnd (InputEventNS.InputHandler handler)
	{
		if (isTouched) 
		{
			isTouched = false;

			if(!IsOccupiedByBody)
			{

				if(!IsPartSnapped)
				{
					UpdateLastCollider ();

					// Null means no reference collider overlaps, so the part goes back.
					if(snappingCollider != null)
					{
						ArtModelController.SharedController().BodyPartReleased(this , snappingCollider);
					}
					else
					{
						SnapToOriginalPosition();
					}
				}
			}
			else
			{
				// Releasing an attached part is what starts the completion check.
				ArtModelController.SharedController().CheckPaperComplete();

			}
		}

	}



	void OnTriggerEnter2D(Collider2D other)
	{
		if(IsOccupiedByBody && other.tag == "screwdriver")
		{
			if(attachingCollider != null)
				other.gameObject.GetComponent<ScrewDriverBehaviour>().AddOverLappingCollider(attachingCollider);
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if(IsOccupiedByBody && other.tag == "screwdriver")
		{
			if(attachingCollider != null)
				other.gameObject.GetComponent<ScrewDriverBehaviour>().RemovedOverLappingCollider(attachingCollider);
		}
	}

	void OnEnable ()
	{
		// Registered here and removed in OnDisable, so a disabled part gets no input.
		touchOrMouseListener = InputEventNS.InputEvent.AddListenerTouchOrMouse ( TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1f );
	}

	void OnDisable ()
	{
		InputEventNS.InputEvent.RemoveListener (touchOrMouseListener);
	}


	/// <summary>
	/// Besides restoring the pose, forgets every overlapping collider and the chosen snap target.
	/// </summary>
	public void SnapToOriginalPosition()
	{
		transform.localPosition = originalPosition ;
		transform.localRotation = originalRotation ;

		if(overlappingColliders.Count > 0)
		{
			overlappingColliders.Clear();
		}

		snappingCollider = null;
	}

	
	public void AddOverLappingCollider(ReferenceColliderBehaviour otherCollider)
	{
		overlappingColliders.Add (otherCollider);
	}

	public void RemovedOverLappingCollider(ReferenceColliderBehaviour otherCollider)
	{
		overlappingColliders.Remove (otherCollider);
	}

	/// <summary>
	/// Picks the overlapping collider whose centre is nearest this part; on equal distances the
	/// first in the list wins. With none overlapping, snappingCollider keeps its previous value.
	/// </summary>
	void UpdateLastCollider()
	{
		if(overlappingColliders.Count > 0)
		{
			if(overlappingColliders.Count == 1)
			{
				snappingCollider = overlappingColliders[0];
			}
			else
			{
				List<float> distances = new List<float> ();

				foreach(ReferenceColliderBehaviour refObj in overlappingColliders)
				{
					distances.Add(Vector2.Distance(transform.position, refObj.transform.position));
				}

				int minIndex = distances.IndexOf(distances.Min());

				snappingCollider = overlappingColliders[minIndex];
			}

		}
	}
}
