using UnityEngine;

/// <summary>
/// A slot on the mannequin: a trigger collider whose parent is the joint whose angle
/// ArtModelController reads. A loose piece overlapping it keeps it in its overlap list; an attached
/// copy of a piece sits under the joint at the slot's position.
/// </summary>
public class ReferenceColliderBehaviour : MonoBehaviour {

	public bool IsOccupied;

	private BodyPartBehaviour attachedBodyPart;

	void OnTriggerEnter2D(Collider2D other)
	{
		BodyPartBehaviour bodyPart = other.gameObject.GetComponent<BodyPartBehaviour>();
		// Attached copies are not candidates for a drop.
		if (bodyPart != null && !bodyPart.IsOccupiedByBody) {
			bodyPart.AddOverLappingCollider(this);
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		BodyPartBehaviour bodyPart = other.gameObject.GetComponent<BodyPartBehaviour>();
		if (bodyPart != null && !bodyPart.IsOccupiedByBody) {
			bodyPart.RemovedOverLappingCollider(this);
		}
	}

	/// <summary>
	/// The copy sits just in front of the slot, so a touch hits it rather than the slot, and dragging
	/// it turns the joint. The original goes back to its start, ready to be used again.
	/// </summary>
	public void CreateAndAddClonedChild(BodyPartBehaviour bodyPart)
	{
		BodyPartBehaviour clone = Instantiate(bodyPart);
		clone.transform.parent = transform.parent;
		clone.transform.position = transform.position - new Vector3(0f, 0f, 0.01f);
		clone.transform.rotation = transform.rotation;
		clone.IsOccupiedByBody = true;
		clone.attachingCollider = this;

		attachedBodyPart = clone;
		IsOccupied = true;

		bodyPart.SnapToOriginalPosition();
	}

	public BodyPartBehaviour GetChildBodyPart()
	{
		return attachedBodyPart;
	}

	public void RemoveAttachedBodyPart()
	{
		if (attachedBodyPart != null) {
			Destroy(attachedBodyPart.gameObject);
		}
		attachedBodyPart = null;
		IsOccupied = false;
	}
}
