/*
 * Passes each click on this piece's collider to its assigned manager.
 */
using UnityEngine;

public class MatchingPuzzlePiece : MonoBehaviour {

	public int pieceID;
	public MatchingPuzzleManager manager;
	
	void OnMouseDown() {
		manager.PieceTapped(this);
	}
	
}
