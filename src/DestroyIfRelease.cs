/*
 * Destroys its game object on start in any non-debug build.
 */
using UnityEngine;

public class DestroyIfRelease : MonoBehaviour {
	
	void Start () {
		if (!HaikuBuildSettings.isDebug) {
			Destroy (gameObject);
		}
	}
}
