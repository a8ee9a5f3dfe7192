/*
 * Moves this object every frame to the mean position of the listed objects.
 */
using UnityEngine;
using PathologicalGames;
using GameAnalyticsSDK;
using DarkTonic.MasterAudio;

public class meanPos : MonoBehaviour {

    public GameObject[] objects;
    Vector3 posSum;
	void Update () {

        posSum = Vector3.zero;
	    foreach (GameObject obj in objects)
	    {
	        posSum += obj.transform.position;
	    }
        // An empty array divides zero by zero, giving NaN.
        transform.position = posSum / objects.Length;
	}
}
