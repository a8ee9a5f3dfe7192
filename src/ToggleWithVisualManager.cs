using UnityEngine;

/// <summary>
/// Sends "won" once every child ToggleWithVisualPiece is in its required state.
/// </summary>
public class ToggleWithVisualManager : MonoBehaviour {

	private ToggleWithVisualPiece[] allPieces;

	void Start () {
		allPieces = GetComponentsInChildren<ToggleWithVisualPiece> ();
	}

	public void PieceToggled(ToggleWithVisualPiece piece) {
		foreach (ToggleWithVisualPiece p in allPieces) {
			if (!p.isCorrect ()) {
				return;
			}
		}
		GetComponent<PlayMakerFSM> ().SendEvent ("won");
	}
}
