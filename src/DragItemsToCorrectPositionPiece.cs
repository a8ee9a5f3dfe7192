/*
 * Only holds an itemID set in the Inspector; Start and Update are empty.
 */
using UnityEngine;

public class DragItemsToCorrectPositionPiece : MonoBehaviour {
	public int itemID;

	void Start () {
	
	}
	

	void Update () {
	
	}
}
