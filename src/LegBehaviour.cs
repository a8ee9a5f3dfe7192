using UnityEngine;

/// <summary>
/// Leg piece. CurrentLegType is compared with the paper's required left or right leg.
/// </summary>
public class LegBehaviour : BodyPartBehaviour {

	public LegType CurrentLegType;

	// Update is called once per frame
	void Update () {
	
	}
}
