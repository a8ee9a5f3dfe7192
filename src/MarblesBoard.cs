/*
 * Holds the 7×7 peg solitaire board and judges each jump. Start publishes the board through
 * GetInstance and fills grid from existing child cells. PegReleased is called by a released peg
 * and removes the jumped peg through RemovePegAtRowColumn, which lowers RemainingPegCount and
 * calls Win at RequiredPegCount. Reset destroys all cells and rebuilds them at the positions Start
 * saved, so AddingMarblesInGrid must run first.
 */
using UnityEngine;

public class MarblesBoard : MonoBehaviour {


	private static MarblesBoard _sharedInstance = null;
	public static MarblesBoard GetInstance(){
		return _sharedInstance;
	}


	[SerializeField] private MarbleCollider marblePrefab;
	[SerializeField] private Vector3 Marble33Position;
	public MarbleCollider[,] grid = new MarbleCollider[7,7];
	[SerializeField] private float distanceBetweenMarbles = 1;
	[SerializeField] private int RequiredPegCount = 5;
	[SerializeField] private Vector3[,] postionOfmarbles = new Vector3[7,7];

	/// <summary>
	/// Matches the board: 49 cells less the 16 corner cells switched off by
	/// TurnColliderOffForUnwantedMarble is 33, and less the empty centre is 32.
	/// </summary>
	public int RemainingPegCount = 32;

	// Use this for initialization
	void Start() {
		_sharedInstance = this;
		Debug.Log ("Grid is null ");
		AddingMarblesInGrid ();
		Debug.Log (" grid[1,0]"+grid [1, 0].gameObject.name);
	}

	public void Win() {
		Debug.Log ("Win condition met");
		// Passes PuzzleComplete to a method of that name on this object or its parents.
		SendMessageUpwards("PuzzleComplete");
	}

	public void Reset() {
		Debug.Log ("Reset Button Tapped");
		RemoveMarbleColliders ();
		// Set to 33 because the rebuild's RemovePegAtRowColumn(3, 3) takes it down to 32.
		RemainingPegCount = 33;
		AddingMarblesOnRest ();
	}

	public void PegReleased(PegBehaviour peg, GameObject parentMarble, GameObject snappingMarble) {
		MarbleCollider parMarble = parentMarble.GetComponent<MarbleCollider>();
		MarbleCollider snapMarble = snappingMarble.GetComponent<MarbleCollider>();

		bool isValidMove = false;
		MarbleCollider marbleToRemove = null;

		Debug.Log ("parMarble.Row  = " + parMarble.Row);
		Debug.Log ("parMarble.Column  = " + parMarble.Column);
		Debug.Log ("snapMarble.Row  = " + snapMarble.Row);
		Debug.Log ("snapMarble.Column  = " + snapMarble.Column);



		// A jump spans exactly two cells in one row or column, over an occupied cell; the middle
		// index is the average, e.g. columns 1 and 3 give column 2.
		if (parMarble.Row == snapMarble.Row) {
			if (Mathf.Abs (parMarble.Column - snapMarble.Column) == 2 &&
				grid [parMarble.Row, (parMarble.Column + snapMarble.Column) / 2].IsOccupied) {
				isValidMove = true;
				marbleToRemove = grid [parMarble.Row, (parMarble.Column + snapMarble.Column) / 2];
			} 
		} else if (parMarble.Column == snapMarble.Column && Mathf.Abs(parMarble.Row - snapMarble.Row) == 2
			&& grid [(parMarble.Row + snapMarble.Row) / 2, parMarble.Column].IsOccupied) {
			isValidMove = true;
			marbleToRemove = grid [(parMarble.Row + snapMarble.Row) / 2, parMarble.Column];
		}
		// The landing cell must be empty, so dropping onto any peg sends the peg back.
		if(snapMarble.IsOccupied) isValidMove = false;
		if (isValidMove && marbleToRemove != null && marbleToRemove.IsOccupied) {
			// Removing first lowers RemainingPegCount and may call Win before the moving peg is
			// re-parented.
			RemovePegAtRowColumn (marbleToRemove.Row, marbleToRemove.Column);
			peg.SnapToNewPosition (snapMarble);
			snapMarble.IsOccupied = true;
			parMarble.IsOccupied = false;
		} else {
			peg.SnapToOriginalPosition ();
			parMarble.IsOccupied = true;
		}
	}

	/// <summary>
	/// Builds the board from prefabs instead of existing children. Cell (0,0) sits one spacing left
	/// of and above Marble33Position, each column adds one spacing in x, and each row drops one in
	/// y. With spacing 1 and Marble33Position (0,0), cell (1,6) lands at (5,0).
	/// </summary>
	public void AddMarbleColliders() {
		if (grid == null)
			grid = new MarbleCollider[7,7];
		Vector3 firstMarblePosition = new Vector3 (Marble33Position.x - distanceBetweenMarbles, Marble33Position.y + distanceBetweenMarbles, Marble33Position.z);
		Vector3 nextAddPosition = firstMarblePosition;

		for (int row = 0; row < 7; row++) {
			for (int column = 0; column < 7; column++) {
				MarbleCollider copyMarble = Instantiate (marblePrefab);
				copyMarble.transform.parent = transform;
				copyMarble.transform.localPosition = nextAddPosition;
				copyMarble.transform.localScale = new Vector3 (0.5f, 0.5f, 1);
				copyMarble.name = "Marble" + row + column;
				copyMarble.Row = row;
				copyMarble.Column = column;
				copyMarble.IsOccupied = true;
				grid [row, column] = copyMarble;
				TurnColliderOffForUnwantedMarble (grid [row, column]);
				nextAddPosition = new Vector3 (nextAddPosition.x + distanceBetweenMarbles, nextAddPosition.y, nextAddPosition.z);

			}
			nextAddPosition = new Vector3 (firstMarblePosition.x, nextAddPosition.y - distanceBetweenMarbles, nextAddPosition.z);
		}
		RemovePegAtRowColumn (3, 3);
	}


	public void AddingMarblesInGrid(){
		for (int row = 0; row < 7; row++) {
			for (int column = 0; column < 7; column++) {
				// All 49 children must exist, named e.g. Marble25 for row 2, column 5, or tr is
				// null.
				Transform tr= transform.FindChild ("Marble" + row.ToString () + column.ToString ());
				grid [row, column] = tr.GetComponent<MarbleCollider> ();
				postionOfmarbles [row, column] = tr.localPosition;
			}
		}
	}

	public void AddingMarblesOnRest(){
		if (grid == null)
			grid = new MarbleCollider[7,7];
		
		for (int row = 0; row < 7; row++) {
			for (int column = 0; column < 7; column++) {
				MarbleCollider copyMarble = Instantiate (marblePrefab);
				copyMarble.transform.parent = transform;
				copyMarble.transform.localPosition = postionOfmarbles [row, column];
				copyMarble.transform.localScale = new Vector3 (0.45f, 0.45f, 1);
				copyMarble.name = "Marble" + row + column;
				copyMarble.Row = row;
				copyMarble.Column = column;
				copyMarble.IsOccupied = true;
				grid [row, column] = copyMarble;
				TurnColliderOffForUnwantedMarble (grid [row, column]);
				
			}
		}
		RemovePegAtRowColumn (3, 3);
	}

	public void RemoveMarbleColliders() {
		
		for (int row = 0; row < 7; row++) {
			for (int column = 0; column < 7; column++) {
				DestroyImmediate (grid [row, column].gameObject);
				grid[row,column] = null;
					
			}
		}
	}
	/// <summary>
	/// Switches off cells whose row and column both lie in 0-1 or 5-6, which are the four 2×2
	/// corners. Each must hold a child peg, which is destroyed without touching RemainingPegCount.
	/// </summary>
	private void TurnColliderOffForUnwantedMarble(MarbleCollider mar){
		bool unwanted = false;
		if (mar.Row < 2 && mar.Column < 2)
			unwanted = true;
		else if (mar.Row > 4 && mar.Column > 4)
			unwanted = true;
		else if (mar.Row < 2 && mar.Column > 4)
			unwanted = true;
		else if (mar.Row > 4 && mar.Column < 2)
			unwanted = true;
		if(unwanted){
			mar.gameObject.GetComponent<Collider2D> ().enabled = false;
			PegBehaviour peb = mar.GetComponentInChildren<PegBehaviour> ();
			DestroyImmediate (peb.gameObject);
			mar.IsOccupied = false;
		}

		}

	/// <summary>
	/// The cell must still hold a child peg; with 32 pegs and the default 5, Win first fires on the
	/// 27th removal.
	/// </summary>
	private void RemovePegAtRowColumn(int row, int col) {
		MarbleCollider tempColl = grid [row, col];
		PegBehaviour peb = tempColl.GetComponentInChildren<PegBehaviour> ();
		DestroyImmediate (peb.gameObject);
		tempColl.IsOccupied = false;
		RemainingPegCount--;
		if (RemainingPegCount <= RequiredPegCount) {
			Win ();
		}
	}
}
