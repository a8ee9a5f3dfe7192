using UnityEngine;

public class RotatePiecesManager : MonoBehaviour {

	private RotatePiece[] allPieces;
	public int numberCorrect;
	public bool preventWonEvent; // to prevent the puzzle from being won, so that reset puzzle can be used in educator mode

	// Use this for initialization
	void Start () {
		allPieces = GetComponentsInChildren<RotatePiece> ();
	}

	public void UpdateNumberCorrect() {
		// The count is rebuilt from scratch, so it never drifts.
		numberCorrect = 0;
		foreach (RotatePiece piece in allPieces) {
			if (piece.isCorrect ()) {
				numberCorrect++;
			}
		}
	}

	// sets all pieces back to original rotation index
	public void ResetPuzzle() {
		foreach (RotatePiece piece in allPieces) {
			piece.ResetPiece ();
		}
		UpdateNumberCorrect ();
	}

	public void CheckIfWin() {
		foreach (RotatePiece piece in allPieces) {
			if (!piece.isCorrect ()) {
				Debug.Log ("Incorrect Rotate Piece: " + piece.name);
				return;
			}
		}
		// All pieces may be correct and still no "won" is sent while this is set.
		if(!preventWonEvent)
			GetComponent<PlayMakerFSM> ().SendEvent ("won");

		return;
	}


}
