/*
 * Runs the mannequin-posing puzzle. Body parts dropped on reference colliders are attached through
 * BodyPartReleased and removed through ScrewDriverReleasedOnCollider. After each rotation release,
 * CheckPaperComplete compares the five slots against the active paper's required part types and
 * angles. When all five match, the assembled mannequin is cloned into a display slot, the slots
 * are cleared and the next paper becomes active; at index 3 Win ends the puzzle and sets
 * isPuzzleComplete, after which both release handlers do nothing. Other scripts reach the instance
 * through SharedController, which is only assigned in Start.
 */
using UnityEngine;

public class ArtModelController : MonoBehaviour {

	public static ArtModelController _sharedInstance = null;

	/// <summary>
	/// Returns whatever _sharedInstance holds: null before any Start has run, otherwise the last
	/// ArtModelController whose Start ran.
	/// </summary>
	public static ArtModelController SharedController ()
	{
		return _sharedInstance;
	}

	[SerializeField] private ReferenceColliderBehaviour ReferenceFaceCollider;
	[SerializeField] private ReferenceColliderBehaviour ReferenceLeftArmCollider;
	[SerializeField] private ReferenceColliderBehaviour ReferenceRightArmCollider;
	[SerializeField] private ReferenceColliderBehaviour ReferenceLeftLegCollider;
	[SerializeField] private ReferenceColliderBehaviour ReferenceRightLegCollider;
	[SerializeField] private GameObject MannequinObject;
	[SerializeField] private Transform MannequinAPosition;
	[SerializeField] private Transform MannequinBPosition;
	[SerializeField] private Transform MannequinCPosition;
	[SerializeField] private PaperZoomBehaviour paperZoom;

	/// <summary>
	/// Papers are solved in array order; CurrentPaperIndex points at the one being solved.
	/// </summary>
	[SerializeField] private PaperBehaviour[] RequiredPapers;

	/// <summary>
	/// Assigned at the top of each CheckPaperComplete; the slot checks read their required types,
	/// angles and tolerance from it.
	/// </summary>
	private PaperBehaviour SolvingPaper;

	private int CurrentPaperIndex;
	private bool isPuzzleComplete;

	// Use this for initialization
	private void Start () 
	{
		_sharedInstance = this;
		EnableActivePaper ();
	}

	public AudioClip mannequinCompleteSound;

	/// <summary>
	/// A part may only go to a free slot of its own kind: a face to the face slot, an arm to the
	/// left or else the right arm slot, a leg to the left or else the right leg slot. The dropped
	/// collider is matched by comparing Collider2D components. If it is not a free slot of the
	/// right kind, or the position is unknown, the part returns to its original pose.
	/// </summary>
	public void BodyPartReleased(BodyPartBehaviour bodyPart, 
	                             ReferenceColliderBehaviour coll)
	{
		if(!isPuzzleComplete)
		{
			switch (bodyPart.position) {
			case BodyPartPosition.face:
				{
					if (ReferenceFaceCollider.GetComponent<Collider2D>() == coll.GetComponent<Collider2D>() && !ReferenceFaceCollider.IsOccupied)
					{
						ReferenceFaceCollider.CreateAndAddClonedChild(bodyPart);
					}
					else
					{
						bodyPart.SnapToOriginalPosition();
					}

					break;
				}
			case BodyPartPosition.arm:
				{
					if (ReferenceLeftArmCollider.GetComponent<Collider2D>() == coll.GetComponent<Collider2D>() && !ReferenceLeftArmCollider.IsOccupied)
					{
						ReferenceLeftArmCollider.CreateAndAddClonedChild(bodyPart);
					} 
					else if(ReferenceRightArmCollider.GetComponent<Collider2D>() == coll.GetComponent<Collider2D>() && !ReferenceRightArmCollider.IsOccupied)
					{
						ReferenceRightArmCollider.CreateAndAddClonedChild(bodyPart);
					}
					else
					{
						bodyPart.SnapToOriginalPosition();
					}

					break;
				}
			case BodyPartPosition.leg:
				{
					if (ReferenceLeftLegCollider.GetComponent<Collider2D>() == coll.GetComponent<Collider2D>() && !ReferenceLeftLegCollider.IsOccupied)
					{
						ReferenceLeftLegCollider.CreateAndAddClonedChild(bodyPart);
					} 
					else if(ReferenceRightLegCollider.GetComponent<Collider2D>() == coll.GetComponent<Collider2D>() && !ReferenceRightLegCollider.IsOccupied)
					{
						ReferenceRightLegCollider.CreateAndAddClonedChild(bodyPart);
					}
					else
					{
						bodyPart.SnapToOriginalPosition();
					}

					break;
				}
			default:
				{
					bodyPart.SnapToOriginalPosition();
					break;
				}

			}
		}
	}

	/// <summary>
	/// Clears the given slot without checking which part it holds.
	/// </summary>
	public void ScrewDriverReleasedOnCollider(ReferenceColliderBehaviour coll)
	{
		if(!isPuzzleComplete)
		{
			Debug.Log (" i am in " + coll.name);
			coll.RemoveAttachedBodyPart();
		}
	}

	#region checking if complete

	/// <summary>
	/// Called when a rotated part is released. All five slot checks must pass, otherwise nothing
	/// changes. On success the index is advanced before MannequinCompleted runs, so that method
	/// sees the new value: solving paper 0 gives index 1.
	/// </summary>
	public void CheckPaperComplete()
	{
		SolvingPaper = RequiredPapers [CurrentPaperIndex];

		if(RequiredPapers.Length>0)
		{
			if(CheckFaceComplete() && CheckLeftArmComplete() && CheckRightArmComplete() && CheckLeftLegComplete() && CheckRightLegComplete())
			{
				CurrentPaperIndex++;

				SolvingPaper.GetComponent<SpriteRenderer>().enabled = false;

				// At index 3 no paper is read from the array, and that index is what makes
				// MannequinCompleted schedule Win.
				if(CurrentPaperIndex != 3)
					SolvingPaper = RequiredPapers[CurrentPaperIndex];

				EnableActivePaper();

				MannequinCompleted();
			}
		}
	}
	#endregion

	/// <summary>
	/// Runs one second after the last mannequin is done, through Invoke by name. It sends
	/// PuzzleComplete up the hierarchy.
	/// </summary>
	public void Win()
	{
		Debug.Log ("Win Condition met");
		isPuzzleComplete = true;
		CurrentPaperIndex = 0;
		SendMessageUpwards ("PuzzleComplete");
	}

	/// <summary>
	/// Enables only the collider of the paper at CurrentPaperIndex; when the index is past the last
	/// paper, every paper collider is disabled.
	/// </summary>
	private void EnableActivePaper()
	{
		for (int i = 0; i < RequiredPapers.Length; i++) {

			RequiredPapers[i].GetComponent<Collider2D>().enabled = (i == CurrentPaperIndex);
		}
	}

	/// <summary>
	/// Keeps a shrunken copy of the solved mannequin and resets the working one for the next paper.
	/// </summary>
	private void MannequinCompleted()
	{
		Helper.PlayAudioIfSoundOn (mannequinCompleteSound);

		// The copy is made before the slots are emptied further down.
		GameObject tempDummy = Instantiate(MannequinObject);
		
		MannequinObject.SetActive(false);
		// Index 1 (first paper solved) goes to slot A, 2 to slot B, and any other value, including
		// 3, to slot C.
		if(CurrentPaperIndex ==1)
		{
			tempDummy.transform.parent = MannequinAPosition;
		}
		else if(CurrentPaperIndex==2)
		{
			tempDummy.transform.parent = MannequinBPosition;
		}
		else
		{
			tempDummy.transform.parent = MannequinCPosition ;
		}

		iTween.ScaleTo(tempDummy, iTween.Hash("x", 0.6 , "y", 0.6 , "default", 0.1));

		// Zeroing the local position after reparenting puts the copy at its slot's origin.
		tempDummy.transform.localPosition = new Vector3 (0, 0, 0);

		// Turning off every collider in the copy stops it from receiving touches or trigger
		// contacts.
		Collider2D[] comps =  tempDummy.GetComponentsInChildren<Collider2D>();

		foreach(Collider2D c in comps)
		{
			c.enabled = false;
		}

		// Empties all five slots so the next paper starts from a bare mannequin.
		ReferenceFaceCollider.RemoveAttachedBodyPart();
		ReferenceLeftArmCollider.RemoveAttachedBodyPart();
		ReferenceRightArmCollider.RemoveAttachedBodyPart();
		ReferenceLeftLegCollider.RemoveAttachedBodyPart();
		ReferenceRightLegCollider.RemoveAttachedBodyPart();

		if(paperZoom.isEnlarged)
		{
			paperZoom.PaperTapped();
		}

		// Both follow-ups wait one second; until ActivateTheManneqin runs, the working mannequin
		// stays hidden.
		if(CurrentPaperIndex == 3)
		{
			Invoke("Win", 1f);
		} else {
			Invoke("ActivateTheManneqin", 1f);
		}
	}

	void ActivateTheManneqin() {
		MannequinObject.SetActive(true);
	}
	#region IsAngleComplete checking stuff

	/// <summary>
	/// All five slot checks follow this pattern: the slot must be occupied, its part's type must
	/// equal the paper's requirement, and the z rotation of the slot's parent must be within
	/// AngleTolerance of the required angle; any other case returns false.
	/// </summary>
	private bool CheckFaceComplete()
	{
		if(ReferenceFaceCollider.IsOccupied)
		{
			if(ReferenceFaceCollider.GetChildBodyPart().GetComponent<FaceBehaviour>().CurrentFaceType == SolvingPaper.RequiredFaceExpression)
			{
				return IsAngleUnderLimits(ReferenceFaceCollider.transform.parent.localEulerAngles.z , SolvingPaper.AngleTolerance , SolvingPaper.RequiredFaceAngle);
			}
			else
			{
				return false;
			}
		}
		else
		{	
			return false;
		}
	}

	private bool CheckLeftArmComplete()
	{
		if(ReferenceLeftArmCollider.IsOccupied)
		{
			if(ReferenceLeftArmCollider.GetChildBodyPart().GetComponent<ArmBehaviour>().CurrentArmType == SolvingPaper.RequiredLeftArm)
			{
				return IsAngleUnderLimits(ReferenceLeftArmCollider.transform.parent.localEulerAngles.z , SolvingPaper.AngleTolerance , SolvingPaper.RequiredLeftArmAngle);
			}
			else
			{
				return false;
			}
		}
		else
		{	
			return false;
		}
	}

	private bool CheckRightArmComplete()
	{
		if(ReferenceRightArmCollider.IsOccupied)
		{
			if(ReferenceRightArmCollider.GetChildBodyPart().GetComponent<ArmBehaviour>().CurrentArmType == SolvingPaper.RequiredRightArm)
			{
				return IsAngleUnderLimits(ReferenceRightArmCollider.transform.parent.localEulerAngles.z , SolvingPaper.AngleTolerance , SolvingPaper.RequiredRightArmAngle);
			}
			else
			{
				return false;
			}
		}
		else
		{	
			return false;
		}
	}

	private bool CheckLeftLegComplete()
	{
		if(ReferenceLeftLegCollider.IsOccupied)
		{
			if(ReferenceLeftLegCollider.GetChildBodyPart().GetComponent<LegBehaviour>().CurrentLegType == SolvingPaper.RequiredLeftLeg)
			{
				return IsAngleUnderLimits(ReferenceLeftLegCollider.transform.parent.localEulerAngles.z , SolvingPaper.AngleTolerance , SolvingPaper.RequiredLeftLegAngle);
			}
			else
			{
				return false;
			}
		}
		else
		{	
			return false;
		}
	}

	private bool CheckRightLegComplete()
	{
		if(ReferenceRightLegCollider.IsOccupied)
		{
			if(ReferenceRightLegCollider.GetChildBodyPart().GetComponent<LegBehaviour>().CurrentLegType == SolvingPaper.RequiredRightLeg)
			{
				return IsAngleUnderLimits(ReferenceRightLegCollider.transform.parent.localEulerAngles.z , SolvingPaper.AngleTolerance , SolvingPaper.RequiredRightLegAngle);
			}
			else
			{
				return false;
			}
		}
		else
		{	
			return false;
		}
	}

	/// <summary>
	/// Tests whether InputAngle lies within expectedAngle plus or minus variance on a 0 to 360
	/// circle. Limits that fall outside that range are wrapped back in, because localEulerAngles.z
	/// is reported between 0 and 360. Without wrapping, expected 90 and variance 10 give 80 to 100,
	/// so 85 passes and 105 fails.
	/// </summary>
	private bool IsAngleUnderLimits(float InputAngle , float variance , float expectedAngle){
		
		float expectedMaxLimit = expectedAngle + variance;
		float expectedMinLimit = expectedAngle - variance;
		
		if(expectedMinLimit < 0)
		{
			expectedMinLimit = 360 + expectedMinLimit ;
		}

		if(expectedMaxLimit > 360)
		{
			expectedMaxLimit = expectedMaxLimit - 360 ;
		}
		
		// Here the window crosses 0. Example: expected 10 with tolerance 15 accepts 355 and above
		// or up to 25; expected 350 accepts 335 and above or up to 5.
		if (expectedAngle < variance || expectedAngle + variance > 360) {
			
			{
				if (InputAngle >= expectedMinLimit) {
					return true ;
				} else {
					return (InputAngle <= expectedMaxLimit);		
				}
			}
			
		} else {
			// The window does not cross 0 here, so both limits must hold at once.
			return (InputAngle <= expectedMaxLimit && InputAngle >=  expectedMinLimit);
		}
	}

	#endregion
}
