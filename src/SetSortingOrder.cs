/*
 * At start, copies the configured sorting layer name and order onto this object's Renderer, which
 * sets where it draws among other sprites.
 */
using UnityEngine;


public class SetSortingOrder : MonoBehaviour {

	public int sortingLayerOrder = 0;
	public string sortingLayerName="Default";

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		gameObject.GetComponent<Renderer>().sortingOrder = sortingLayerOrder;
	}
}
