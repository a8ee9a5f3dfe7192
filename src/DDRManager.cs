using UnityEngine;

/// <summary>
/// Removes the notes that reach a DDRDestroyer.
/// </summary>
public class DDRManager : MonoBehaviour {

	public void DestroyPiece(GameObject note) {
		Destroy(note);
	}
}
