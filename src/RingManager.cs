/*
 * Holds the flag that lets only one ring be dragged at a time, and sends "won" once every listed
 * ring is correct.
 */
using UnityEngine;

public class RingManager : MonoBehaviour {

	public bool isRotating;
	public RingRotationPiece[] rings;

	// all rings are correct, check if win!
	public void CheckIfWin() {
		foreach(RingRotationPiece ring in rings) {
			if (!ring.isCorrect) {
				return;
			}
			Debug.Log("Correct");
		}

		PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
		fsm.SendEvent("won");
		return;
	}
}
