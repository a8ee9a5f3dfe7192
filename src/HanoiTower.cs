/*
 * Holds one Hanoi peg as a stack of pieces, with five slot transforms giving the position of each
 * height level. TryMovePieceToTower accepts a piece onto an empty peg or onto a larger top piece
 * and repositions it. It then pops the piece from its previous tower and leaves only the top
 * piece's collider enabled on both pegs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HanoiTower : MonoBehaviour {

	public GameObject slot0;
	public GameObject slot1;
	public GameObject slot2;
	public GameObject slot3;
	public GameObject slot4;
	private GameObject[] slots;

	public Stack<HanoiPiece> pieces;
	// Use this for initialization
	void Start () {
		slots = new GameObject[] {slot0, slot1, slot2, slot3, slot4};
		pieces = new Stack<HanoiPiece>();
		
	}
	
	public bool TryMovePieceToTower(HanoiPiece piece) {
		if(pieces.Count > 0) {
			HanoiPiece topPiece = pieces.Peek();
			if (topPiece.weight > piece.weight) {
				Debug.Log("moving piece");
				MovePieceToTower(piece);
				return true;
			}
			Debug.Log("Top piece: " + topPiece.weight + " piece: " + piece.weight);
		} else {
			MovePieceToTower (piece);
			return true;
		}
		return false;
	}

	private void MovePieceToTower(HanoiPiece piece) {
		pieces.Push(piece);
		// Levels count from the bottom: with two pieces already on the peg, the new one lands at
		// slot2.
		int slotIndex = pieces.Count - 1;
		GameObject slot = slots[slotIndex];
		piece.transform.position = slot.transform.position;

		// Pops from the old tower by position alone, which relies on the moved piece being that
		// tower's top; only top pieces keep an enabled collider.
		piece.tower_go.GetComponent<HanoiTower>().RemovePiece();


		piece.tower_go = gameObject;
		EnableTopColliderOnly();

		
	}

	public void RemovePiece() {
        Debug.Log("Remove piece from " + gameObject.name);
		pieces.Pop();
		EnableTopColliderOnly();
	}

	public bool CheckIfWin() {
		// The peg is full when all five plates are here, and since each accepted move keeps
		// weights descending, order needs no separate check.
		return pieces.Count == 5;
	}

	public void EnableTopColliderOnly() {
		if (pieces.Count > 0) {
			foreach(HanoiPiece piece in pieces) {
				piece.gameObject.GetComponent<Collider2D> ().enabled = false;
			}
			HanoiPiece top = pieces.Peek ();
			top.gameObject.GetComponent<Collider2D> ().enabled = true;
		}
	}
}
