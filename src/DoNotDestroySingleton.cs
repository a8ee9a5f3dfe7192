/*
 * Keeps one object per tag alive across scene loads; any duplicate destroys itself.
 */
using UnityEngine;

public class DoNotDestroySingleton : MonoBehaviour {

	void Awake () {
		GameObject[] objs = GameObject.FindGameObjectsWithTag (gameObject.tag);
		if (objs.Length > 1)
			Destroy (gameObject);
		else
			DontDestroyOnLoad (gameObject);
	}
}
