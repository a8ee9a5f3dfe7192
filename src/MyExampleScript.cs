/*
 * Exposes a five-element int array and a string, both with defaults.
 */
using UnityEngine;

public class MyExampleScript : MonoBehaviour {

	public int[] intArray = new int[5]{1,2,3,4,5};
	public string myString = "myString";

}
