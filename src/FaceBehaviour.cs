using UnityEngine;

/// <summary>
/// Face piece. CurrentFaceType is compared with the paper's required face expression.
/// </summary>
public class FaceBehaviour : BodyPartBehaviour {

	public FaceType CurrentFaceType;

	// Update is called once per frame
	void Update () {
	
	}
}
