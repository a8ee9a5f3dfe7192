/*
 * Marks one board cell by row and column, and reports each peg entering or leaving its trigger to
 * that peg's overlap list.
 */
using UnityEngine;

public class MarbleCollider : MonoBehaviour {

	public int Row;
	public int Column;
	public bool IsOccupied;

	void OnTriggerEnter2D(Collider2D other){

		if (other.tag == "Peg") {
			other.gameObject.GetComponent<PegBehaviour>().AddOverLappingCollider(this);
		}
	}

	void OnTriggerExit2D(Collider2D other){
		
		if (other.tag == "Peg") {
			other.gameObject.GetComponent<PegBehaviour>().RemoveOverLappingCollider(this);
			}
	}

}
