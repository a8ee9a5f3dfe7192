using UnityEngine;

/// <summary>
/// Watches its child CycleThroughImages pieces and sends "won" once each shows its correct image.
/// </summary>
public class CycleThroughImagesManager : MonoBehaviour {

	private CycleThroughImages[] allPieces;
	public int numberCorrect;

	void Start () {
		allPieces = GetComponentsInChildren<CycleThroughImages> ();
	}

	public void UpdateNumberCorrect() {
		numberCorrect = 0;
		foreach (CycleThroughImages piece in allPieces) {
			if (piece.isCorrect ()) {
				numberCorrect++;
			}
		}
	}

	// sets all pieces back to their starting image
	public void ResetPuzzle() {
		foreach (CycleThroughImages piece in allPieces) {
			piece.ResetPiece ();
		}
		UpdateNumberCorrect ();
	}

	public void CheckIfWin() {
		foreach (CycleThroughImages piece in allPieces) {
			if (!piece.isCorrect ()) {
				return;
			}
		}
		GetComponent<PlayMakerFSM> ().SendEvent ("won");
	}
}
