/*
 * Runs the rope puzzle. For each colour it keeps the ordered path of cells from the source where
 * the path began, the rope object leading into each cell, and whether the path has reached another
 * source of that colour. A press on a source clears and restarts that colour's path, and a press
 * on a path's last cell continues it. Cells the pointer crosses count only if they neighbour the
 * path's current end. A finished colour starts rotating and triggers a win check, which needs
 * every colour finished and no neutral cell left.
 */
using UnityEngine;
using System.Collections.Generic;
using InputEventNS;

public class PulleyPieceManager : MonoBehaviour {
	PulleyPiece[] allPieces;
	public int rows;
	public int columns;
	public PulleyPiece[,] matrix;
	private PulleyPiece originalPiece;
	private PulleyPiece lastPiece;
	private int numberCorrect;

	public GameObject rope;
	public Sprite boltSprite;
	public AudioClip rotateSound;
	public AudioClip ropeSound;
	private Dictionary<PulleyPiece.PulleyColor, List<PulleyPiece>> connections =
		new Dictionary<PulleyPiece.PulleyColor, List<PulleyPiece>>();
	private Dictionary<PulleyPiece.PulleyColor, bool> correctDict =
		new Dictionary<PulleyPiece.PulleyColor, bool>();
	private Dictionary<PulleyPiece, GameObject> ropeDict =
		new Dictionary<PulleyPiece, GameObject>();

	// Use this for initialization
	void Start () {
		allPieces = this.GetComponentsInChildren<PulleyPiece> ();
		// matrix is indexed [row, column], so every piece's row must be below rows and its column
		// below columns.
		matrix = new PulleyPiece[rows, columns];
		SetupPulleyPieces ();
		SpawnBolts ();
	}

	private void SpawnBolts() {
		foreach (PulleyPiece piece in allPieces) {
			GameObject bolt = new GameObject("bolt");
			bolt.AddComponent<SpriteRenderer>();
			bolt.GetComponent<SpriteRenderer>().sprite = boltSprite;
			bolt.transform.parent = piece.transform;
			bolt.transform.localScale = new Vector3(1, 1, 1);
			bolt.transform.position = piece.transform.position;
		}
	}

	public bool StartLineFromPieceTap(PulleyPiece piece) {

		List<PulleyPiece> correspondingConnections;
		// Only source colours get lists, so a neutral non-source piece gets null here and is
		// refused.
		connections.TryGetValue (piece.color, out correspondingConnections);

    if (piece.isSource) {
			originalPiece = piece;
			lastPiece = piece;
			// Clearing from index 0 empties the colour's list, so the check below puts the source
			// back as the path's first entry.
			RemoveConnectionsFromHereTillEnd (piece.color, 0);
			correctDict [piece.color] = false;

			if (correspondingConnections.Count < 1) {
				correspondingConnections.Add (piece);
			}
			return true;
		} else if (correspondingConnections != null && correspondingConnections [correspondingConnections.Count - 1].Equals (piece)) {
			Debug.Log ("Continue the line");
			originalPiece = piece;
			lastPiece = piece;
			return true;
		} else {
			return false;
		}
	}

	private void RemoveConnectionsFromHereTillEnd(PulleyPiece.PulleyColor color, int startRemove) {
		// turn pieces off
		StartRotatingColor(color, false);

		Debug.Log ("Start remove : " + startRemove);

		List<PulleyPiece> correspondingConnections;

		if (!connections.TryGetValue (color, out correspondingConnections)) {
			return;
		}

    // make a copy so you can iterate while removing
    PulleyPiece[] copy = new PulleyPiece[correspondingConnections.Count];
    correspondingConnections.CopyTo(copy);


    // Entries are removed from the end backwards, so index i stays valid in the live list as it
    // shrinks; for [S, a, b, c] with startRemove 2, c and then b go, leaving [S, a].
    for (int i = copy.Length-1; i >= startRemove; i--) {
      PulleyPiece piece = correspondingConnections[i];

      Debug.Log ("Remove piece:" + piece.name + " at i " + i + " length: " + copy.Length);
			if (!piece.isSource) {
				piece.SetColor (PulleyPiece.PulleyColor.None);
			}

			// remove link
			GameObject link;
			// Each rope is stored under the cell it leads into, so removing a cell also removes
			// the rope that joins it to the cell before.
			ropeDict.TryGetValue(piece, out link);
			ropeDict.Remove(piece);

			// remove from list connection
			correspondingConnections.Remove(piece);

			Destroy(link);
		}
	}

	public void PieceCollided(PulleyPiece piece) {
		// Only the orthogonal neighbours of the path's end count; repeated reports for the cell
		// just added do nothing, because a cell is never its own neighbour.
		if (lastPiece.neighbors.Contains (piece)) {
			if (piece.color.Equals (PulleyPiece.PulleyColor.None)) {
				AddPieceToSelectedPieceConnection (piece);

				List<PulleyPiece> conn = connections [originalPiece.color];
				string pieceNames = string.Empty;
				for (int i = 0; i < conn.Count ; i ++) {
					pieceNames = pieceNames + " " + conn [i].name;
				}
				Debug.Log("All Connex: " + pieceNames);
			} else if (piece.isSource) {
				if (piece.color.Equals (originalPiece.color)) {
					originalPiece.EndTouch ();
					// Reaching the other source of this colour completes it. Coming back into the
					// starting source (the path's first entry) does nothing.
					if (!piece.Equals (connections [originalPiece.color] [0])) {
						AddPieceToSelectedPieceConnection (piece);
						correctDict [piece.color] = true;
						Debug.Log ("Increment correct");
						StartRotatingColor (originalPiece.color, true);

						CheckIfWin ();
					}

				} else {
					// dont change
					return;
				}
			} else if (piece.color.Equals (originalPiece.color)) {
				// A cell already in this colour's path, such as the one just left, is not taken
				// back.
				Debug.Log ("Don't override self");
			} else {
				// remove all SEEN connections of this color

				Debug.Log ("Key = " + piece.color.ToString ());
				// The crossed cell and everything after it in the other colour's path are cut,
				// that colour loses its finished mark, and the cell joins the current line.
				List<PulleyPiece> correspondingConnections = connections [piece.color];
				correctDict [piece.color] = false;
				int index = correspondingConnections.IndexOf (piece);
				RemoveConnectionsFromHereTillEnd (piece.color, index);

				AddPieceToSelectedPieceConnection (piece);
			}
		}
	}

	private void StartRotatingColor(PulleyPiece.PulleyColor color, bool isStart) {
		string eventID = string.Empty;

		if (isStart) {
			eventID = "activate";
			Helper.PlayAudioIfSoundOn (rotateSound);
		} else {
			eventID = "deactivate";
		}

		List<PulleyPiece> correspondingConnections = connections [color];
		foreach (PulleyPiece piece in correspondingConnections) {
			piece.GetComponent<PlayMakerFSM> ().SendEvent (eventID);
		}
	}

	private void CheckIfWin() {
		// Both checks are needed: every colour must be finished, and the paths together must cover
		// every cell.
		foreach (bool isCorrect in correctDict.Values) {
			if (!isCorrect) {
				Debug.Log ("Didn't win yet!");
				return;
			}
		}

		foreach (PulleyPiece piece in allPieces) {
			if (piece.color.Equals (PulleyPiece.PulleyColor.None)) {
				Debug.Log ("All pieces have to be rotating!");
				Helper.LocalizeKeyToTopBar ("PULLEY_PUZZLE_ALL_PIECES");
				return;
			}
		}

		GetComponent<PlayMakerFSM> ().SendEvent ("won");
	}

	private void AddPieceToSelectedPieceConnection(PulleyPiece piece) {
		piece.SetColor (originalPiece.color);
		connections [originalPiece.color].Add (piece);

		GameObject go = Instantiate (rope, new Vector3(0,0,0), Quaternion.identity);
		go.transform.parent = this.transform;
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.position = Vector3.Lerp (lastPiece.transform.position, piece.transform.position, 0.5f);

		Helper.PlayAudioIfSoundOn (ropeSound, 0.5f);
		ropeDict.Add (piece, go);
		// A step between rows is a vertical link, so the rope turns a quarter turn about z; a step
		// within a row keeps the prefab's own rotation.
		if (piece.row != lastPiece.row) {
			go.transform.rotation = Quaternion.AngleAxis (90, Vector3.forward);
		}

		lastPiece = piece;
	}

	private void SetupPulleyPieces() {
		foreach (PulleyPiece piece in allPieces) {
			Debug.Log ("Piece " + piece.name);
			matrix [piece.row, piece.column] = piece;

			if (piece.isSource) {
				// Sources that share a colour register it only once.
				if (!connections.ContainsKey (piece.color)) {
					connections.Add (piece.color, new List<PulleyPiece>());
					correctDict.Add (piece.color, false);
				}
				piece.SetColor (piece.color);
			}

			piece.siblings = new List<PulleyPiece>(allPieces);
		}
		// Every cell of matrix must hold a piece, since an empty cell would be null here.
		foreach (PulleyPiece pulleyPiece in matrix) {
			if (pulleyPiece.row < rows-1) {
				pulleyPiece.neighbors.Add (matrix [pulleyPiece.row + 1, pulleyPiece.column]);
			}
			if (pulleyPiece.column > 0) {
				pulleyPiece.neighbors.Add (matrix [pulleyPiece.row, pulleyPiece.column - 1]);
			}
			if (pulleyPiece.column < columns-1) {
				pulleyPiece.neighbors.Add (matrix [pulleyPiece.row, pulleyPiece.column + 1]);
			}
			if (pulleyPiece.row > 0) {
				pulleyPiece.neighbors.Add (matrix [pulleyPiece.row - 1, pulleyPiece.column]);
			}
		}
	}
}
