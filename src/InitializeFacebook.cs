/*
 * Starts the Facebook SDK with FB.Init when the object wakes.
 */
using Facebook.Unity;
using UnityEngine;

public class InitializeFacebook : MonoBehaviour {

	void Awake() {
		FB.Init();
	}
}
