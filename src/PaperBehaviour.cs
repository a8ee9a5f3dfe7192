using UnityEngine;

/// <summary>
/// A pose sheet: the face, arms and legs it requires, with their joint angles in degrees (0 to
/// 360) and the tolerance on every angle. Only the active sheet's collider is on, so only it can be
/// tapped; a tap zooms it.
/// </summary>
public class PaperBehaviour : MonoBehaviour {

	public FaceType RequiredFaceExpression;
	public float RequiredFaceAngle;

	public ArmType RequiredLeftArm;
	public float RequiredLeftArmAngle;
	public ArmType RequiredRightArm;
	public float RequiredRightArmAngle;

	public LegType RequiredLeftLeg;
	public float RequiredLeftLegAngle;
	public LegType RequiredRightLeg;
	public float RequiredRightLegAngle;

	public float AngleTolerance = 15f;

	public PaperZoomBehaviour paperZoom;

	void OnMouseDown()
	{
		paperZoom.PaperTapped();
	}
}
