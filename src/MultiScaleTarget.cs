using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A plate with one slot per entry in targets. pieces mirrors targets by index, and null marks an
/// empty slot.
/// </summary>
public class MultiScaleTarget : MonoBehaviour {

	public GameObject[] targets; //should have 2, but need it to be more general...
	private List<MultiScalePiece> pieces;

	private int maxCount;

	public MultiPieceScaleManager manager;

	//piece was dropped over this, attempt to add it to the scale
	public MultiScaleTarget AddPieceToScale(MultiScalePiece piece){
		for (int x = 0; x < targets.Length; x++) {
			Debug.Log ("iteration: " + x);
			// The first empty slot is filled. When every slot is taken this returns null, and the
			// piece is sent back.
			if (pieces [x] == null) {
				pieces [x] = piece;
				Debug.Log ("Added piece " + piece.name + " to scale " + gameObject.name);
				GameObject target = targets [x];
				piece.transform.position = new Vector3 (target.transform.position.x, target.transform.position.y, piece.transform.position.z);
				// Reparenting makes the piece follow the plate. The piece restores its own parent
				// when it is removed.
				piece.transform.parent = gameObject.transform;

				manager.WeightCompare ();

				return this;
			}
		}

		return null;
	}

	//check if all plates are full or not
	public bool isFullOfPieces(){
		foreach (MultiScalePiece pce in pieces) {
			if(pce == null){
				return false;
			}			
		}

		return true;
	}

	//get total weight of all pieces on plate
	public int totalWeight(){
		int sum = 0;
		foreach (MultiScalePiece pce in pieces) {
			if (pce != null) {
				sum += pce.weight;
			}
		}

		return sum;
	}

	//sets piece to null in array
	public void RemovePieceFromScale(MultiScalePiece piece){
		if (pieces.Contains (piece)) {
			int index = pieces.IndexOf (piece);
			// The slot is cleared rather than removed, so pieces stays as long as targets.
			pieces[index] = null;
			piece.ReturnToOriginalPosition();
            manager.WeightCompare ();
		}
	}

	void Start () {
		maxCount = targets.Length;
		// Filled with nulls to targets.Length, because AddPieceToScale indexes pieces by target
		// index.
		pieces = new List<MultiScalePiece> (maxCount);

		for (int x = 0; x < maxCount; x++) {
			pieces.Add (null);
		}


		Debug.Log("initialized pieces to: " + maxCount);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
