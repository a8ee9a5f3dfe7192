using UnityEngine;

public class StopDeviceRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void AllowRotation (bool allowRotation) {
		Debug.Log("Setting rotation to " + allowRotation);
		// Portrait is always disabled. The flag only switches landscape autorotation.
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.autorotateToLandscapeLeft = allowRotation;
		Screen.autorotateToLandscapeRight = allowRotation;
	}
}
