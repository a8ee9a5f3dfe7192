using UnityEngine;

public class TrackBall : MonoBehaviour {
	
	public Vector3 ballPosition;
	
	public bool positionDirty;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if ( positionDirty ) {
			
			// Moves at 5 units per second. MoveTowards lands exactly on the target once within a
			// step, so the equality check ends the motion.
			transform.position = Vector3.MoveTowards( transform.position, ballPosition, Time.deltaTime * 5 );
			if (transform.position == ballPosition) {
				positionDirty = false;
			}
			
			
		}
	}
	
}
