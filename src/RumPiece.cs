/*
 * A numbered tile that shows its years as text, finds its manager on its direct parent, and passes
 * taps to it unless locked.
 */
using UnityEngine;
using TMPro;

public class RumPiece : MonoBehaviour {

	public int years;

	public int row, column;

	private RumPuzzleManager manager;

  public bool isLocked;

	// Use this for initialization
	void Start () {
		GetComponentInChildren<TextMeshPro> ().text = years.ToString();

		manager = gameObject.transform.parent.GetComponent<RumPuzzleManager> ();
		if (!manager)
			Debug.Log ("Rum Puzzle Manager not found!");
	}
	
	void OnMouseDown() {
    if (!isLocked) {
      manager.PieceTapped(this);
    }
	}
}
