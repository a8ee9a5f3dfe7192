using UnityEngine;

/// <summary>
/// The drop target of the chemistry puzzle. ChemistryManager tests bottle drops against its
/// collider; a tap on it takes the last placed bottle off.
/// </summary>
public class ChemistryFlaskTarget : MonoBehaviour {

	public ChemistryManager manager;

	void OnMouseDown() {
		manager.BottleTargetTapped();
	}
}
