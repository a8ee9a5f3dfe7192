/*
 * Runs a 4x4 swap puzzle. Child pieces are placed into a grid by their own row and column. The
 * player taps two pieces to trade their positions and grid cells. After each swap, every row and
 * column total of the pieces' years is written to the labels and compared with correctNum, and if
 * all of them match, a "won" event is sent to the PlayMaker state machine on the same object. Only
 * one piece is selected at a time, shown by a larger size and a halo behind it.
 */
using UnityEngine;
using TMPro;

public class RumPuzzleManager : MonoBehaviour {

	RumPiece[] allPieces;


	public TextMeshPro[] rowSums;
	public TextMeshPro[] columnSums;
	/// <summary>
	/// Indexed as [row, column]. Every cell must hold a piece before CheckIfWin runs, because it
	/// reads years from each cell.
	/// </summary>
	RumPiece[,] matrix = new RumPiece[4,4];

	RumPiece selectedPiece;

	public GameObject selectedHalo;
	GameObject selectedHaloClone;
	Vector3 originalPieceScale;
	Vector3 scaledUpPieceScale;

	public int correctNum ;
	public AudioClip swapSound;

	// Use this for initialization
	void Start () {
		

		allPieces = GetComponentsInChildren<RumPiece>();
		foreach (RumPiece piece in allPieces) {
			matrix[piece.row, piece.column] = piece;
		}

		SetupPieceScales();

		selectedHaloClone = Instantiate(selectedHalo, new Vector3(0, 0, 0), Quaternion.identity);
		selectedHaloClone.transform.parent = transform;
		selectedHaloClone.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		selectedHaloClone.GetComponent<SpriteRenderer>().sortingOrder = -1;

		// These counts bound the sum loops in CheckIfWin, so they have to match the 4x4 grid.
		if (rowSums.Length != matrix.GetLength(0)) {
			Debug.Log("Row LEngth Error");
		}
		if (columnSums.Length != matrix.GetLength(1)) {
			Debug.Log("Column length error");
		}

		// Fills the labels with the starting totals, so a starting layout that already matches
		// counts as won at once.
		CheckIfWin();
	}

	void SetupPieceScales() {
		GameObject piece = matrix[0,0].gameObject;
		originalPieceScale = piece.transform.localScale;
		// Only x and y grow, and z is set to 1. For example, a 2x2 piece becomes 2.2x2.2. The
		// scale read from piece [0,0] is used for every piece.
		scaledUpPieceScale = new Vector3(originalPieceScale.x * 1.1f, originalPieceScale.y * 1.1f, 1);
	}

	/// <summary>
	/// Each label is rewritten after every addition, so it ends up holding the full sum, and the
	/// check happens only at the last cell. For example, with correctNum 10 and row years 1, 2, 3,
	/// 4, the label shows 1, 3, 6 and then 10, and that row passes. The comparison is done between
	/// strings.
	/// </summary>
	void CheckIfWin() {

		bool haveWon = true;

		for (int i = 0; i < rowSums.Length; i++) {
			TextMeshPro label = rowSums[i];
			int sum = 0;

			for (int j = 0; j < columnSums.Length; j++) {
				sum += matrix[i,j].years;
				label.text = sum.ToString();

				if (j == columnSums.Length-1 && !label.text.Equals(correctNum.ToString())) {
					haveWon = false;
				}
			}
		}
		for (int i = 0; i < columnSums.Length; i++) {
			TextMeshPro label = columnSums[i];
			int sum = 0;

			for (int j = 0; j < rowSums.Length; j++) {
				sum += matrix[j,i].years;
				label.text = sum.ToString();
				if (j == rowSums.Length-1) {
					Debug.Log("Comparing " + label.text + " to " + correctNum.ToString());
					if (!label.text.Equals(correctNum.ToString())) {
						Debug.Log("Correct num");
						haveWon = false;
					}
				}
			}
		}

		if (haveWon) {
			Debug.Log("Won!");
			GetComponent<PlayMakerFSM>().SendEvent("won");
		}
	}

	void Swap(RumPiece piece1, RumPiece piece2) {

		// piece1's old cell is saved here because the next lines overwrite it with piece2's cell.
		int tempRow = piece1.row;
		int tempCol = piece1.column;

		Vector3 tempPosition = piece1.transform.position;
		piece1.transform.position = piece2.transform.position;
		piece1.row = piece2.row;
		piece1.column = piece2.column;

		piece2.transform.position = tempPosition;
		piece2.row = tempRow;
		piece2.column = tempCol;


		// At this point piece1.row and piece1.column already hold piece2's old cell.
		matrix[tempRow, tempCol] = piece2;
		matrix[piece1.row, piece1.column] = piece1;

		Helper.PlayAudioIfSoundOn(swapSound);

	}

	/// <summary>
	/// The first tap selects a piece. A second tap on another piece swaps the two and then checks
	/// for a win. Tapping the selected piece again only deselects it.
	/// </summary>
	public void PieceTapped(RumPiece piece) {

		if (selectedPiece) {

			if (!selectedPiece.Equals(piece)) {
				Swap(selectedPiece, piece);
				DeselectSelectedPiece();
				CheckIfWin();
			} else {
				DeselectSelectedPiece();
			}

		} else {
			selectedPiece = piece;
			piece.gameObject.transform.localScale = scaledUpPieceScale;
			selectedHaloClone.GetComponent<SpriteRenderer>().enabled = true;
			selectedHaloClone.transform.position = piece.gameObject.transform.position;
		}

	}

	void DeselectSelectedPiece() {
		selectedPiece.gameObject.transform.localScale = originalPieceScale;
		selectedPiece = null;
		selectedHaloClone.GetComponent<SpriteRenderer>().enabled = false;
	}
}
