/*
 * Ends the maze when the ball's collider enters this trigger: the ball is pinned to this object's
 * centre, its TrackBall movement is switched off, and the FSM receives won.
 */
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class MazeTrackPuzzle : MonoBehaviour {

	public PlayMakerFSM sendWonEvent;

	// Use this for initialization
	void Start () {
	
	}
	
	public void Won()
	{
		Debug.Log (" you win maze puzzle");
		Debug.Log("Won event sent to: " + sendWonEvent.name);
		
		sendWonEvent.SendEvent ("won");
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.CompareTag ("BallCollider")) {
			other.transform.SetParent (transform);
			other.transform.localPosition = Vector3.zero;
			other.GetComponent<TrackBall>().enabled = false;
			
			Won();
		}
	}
	
}
