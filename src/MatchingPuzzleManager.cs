using UnityEngine;
using HutongGames.PlayMaker;

/// <summary>
/// Pairs child pieces that share a pieceID and sends "won" to the attached PlayMakerFSM once enough
/// pairs are matched.
/// </summary>
public class MatchingPuzzleManager : MonoBehaviour {
	
	MatchingPuzzlePiece[] pieces;
	private Vector3 originalPieceScale;
	private Vector3 scaledUpPieceScale;
	MatchingPuzzlePiece selectedPiece;
	
	private int numberOfMatches = 0;
	
	public AudioClip matchSound;

	// Use this for initialization
	void Start () {
		pieces = GetComponentsInChildren<MatchingPuzzlePiece>();
		SetupPieceScales();
	}
	
	void SetupPieceScales() {
		// Needs at least one child piece; every piece shares the first piece's scale.
		MatchingPuzzlePiece piece = pieces[0];
		originalPieceScale = piece.transform.localScale;
		// Z is fixed at 1 instead of scaled, e.g. (2, 2, 1) becomes (2.2, 2.2, 1).
		scaledUpPieceScale = new Vector3(originalPieceScale.x*1.1f, originalPieceScale.y*1.1f, 1);
	}
	
	void CheckIfWin() {
		Helper.PlayAudioIfSoundOn(matchSound);
		
		// With 8 or 9 pieces this asks for 4 matches.
		int pairs = pieces.Length/2;
		if (numberOfMatches >= pairs) {
			GetComponent<PlayMakerFSM>().SendEvent("won");
			Debug.Log ("Correct");
		} else {
			Debug.Log ("Pairs: " + pairs + " Correct: " + numberOfMatches);
		}
	}
	
	public bool fadeOutInsteadOfMatching = false;
	MatchingPuzzlePiece matchingPiece1;
	MatchingPuzzlePiece matchingPiece2;
	
	/// <summary>
	/// Only piece1's tween has the callback, so each pair is counted once. A matched pair takes no
	/// more taps, and the move callback gets its own pair, so a second match before it ends hides
	/// the right pieces.
	/// </summary>
	void Match(MatchingPuzzlePiece piece1, MatchingPuzzlePiece piece2) {
		matchingPiece1 = piece1;
		matchingPiece2 = piece2;
		piece1.GetComponent<Collider2D>().enabled = false;
		piece2.GetComponent<Collider2D>().enabled = false;
		if (fadeOutInsteadOfMatching) {
			//Fade
			iTween.FadeTo(piece1.gameObject, iTween.Hash("alpha", .3, "time", 1.0, "onCompleteTarget", gameObject, "onComplete", "PieceFaded"));
			iTween.FadeTo(piece2.gameObject, iTween.Hash("alpha", .3, "time", 1.0));
		} else {
			//Match
			Vector3 middle = Vector3.Lerp(piece1.gameObject.transform.position, piece2.gameObject.transform.position, .5f);
			iTween.MoveTo(piece1.gameObject, iTween.Hash("position", middle, "time", .5, "onCompleteTarget", gameObject, "onComplete", "PieceMoved", "onCompleteParams", new MatchingPuzzlePiece[] { piece1, piece2 }));
			iTween.MoveTo(piece2.gameObject, iTween.Hash("position", middle, "time", .5));
		}
		
	}
	
	/// <summary>
	/// iTween calls this by its name string, so renaming it breaks the fade path.
	/// </summary>
	void PieceFaded() {
		numberOfMatches++;
		CheckIfWin();
	}
	
	/// <summary>
	/// iTween calls this by its name string; it hides the pair it is given after both reach the
	/// midpoint.
	/// </summary>
	void PieceMoved(MatchingPuzzlePiece[] pair) {
		matchingPiece1 = pair[0];
		matchingPiece2 = pair[1];
		matchingPiece1.GetComponent<Renderer>().enabled = false;
		matchingPiece1.GetComponent<Collider2D>().enabled = false;
		matchingPiece2.GetComponent<Renderer>().enabled = false;
		matchingPiece2.GetComponent<Collider2D>().enabled = false;
		
		numberOfMatches++;
		
		CheckIfWin();
	}
	
	public void PieceTapped(MatchingPuzzlePiece piece) {
		if (selectedPiece) { //If we already have one selected
			if (!selectedPiece.Equals(piece)) { //And the one we just selected isn't the one
				if (selectedPiece.pieceID==piece.pieceID) { //And a match was made
					Debug.Log ("Destroy the two");
					Match (piece, selectedPiece);
					DeselectSelectedPiece();
				} else { //If we just selected an incorrect piece
					Debug.Log("Not a match!");
					DeselectSelectedPiece();
					// A wrong second tap becomes the new selection.
					SelectPiece(piece);
				}
			} else { //If the player taps on the already selected piece
				DeselectSelectedPiece();
			}
		
		} else { //Or we select the piece if there isn't one
			SelectPiece(piece);
		}
		
	}
	
	void SelectPiece(MatchingPuzzlePiece piece) {
		selectedPiece = piece;
		piece.gameObject.transform.localScale = scaledUpPieceScale;
	}

	/// <summary>
	/// Only call this while a piece is selected.
	/// </summary>
	void DeselectSelectedPiece() {
		selectedPiece.gameObject.transform.localScale = originalPieceScale;
		selectedPiece = null;
	}

}
