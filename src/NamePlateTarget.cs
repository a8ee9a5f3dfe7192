using UnityEngine;

/// <summary>
/// Marker component. Its tag records whether a plate occupies it.
/// </summary>
public class NamePlateTarget : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
