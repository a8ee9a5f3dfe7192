using UnityEngine;

/// <summary>
/// Arm piece. CurrentArmType is compared with the paper's required left or right arm.
/// </summary>
public class ArmBehaviour : BodyPartBehaviour {

	public ArmType CurrentArmType;

	// Update is called once per frame
	void Update () {
	
	}
}
