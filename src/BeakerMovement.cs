/*
 * Lets the player drag the beaker with touch or mouse and drop it onto the flask. OnEnable records
 * the beaker's pose and registers three pointer callbacks with InputEvent, and OnDisable removes
 * them. A press picks the beaker up only when the shared CrytalMaker reports no bottle being
 * dragged. While held, the beaker follows the pointer. On release it either stays at a fixed spot
 * over the flask and asks CrytalMaker to check the mix, or returns to its saved pose. The flask
 * collider is enabled only from a successful pick-up until the end of that touch.
 */
using UnityEngine;
using InputEventNS;
using UnityEngine.EventSystems;

public class BeakerMovement : MonoBehaviour {

	/// <summary>
	/// Captured on each OnEnable, so ReturnToOriginalPosition restores the pose the beaker had when
	/// the component last became enabled.
	/// </summary>
	private Vector3 originalLocalPosition;
	private Quaternion originalRotation;
	private Vector3 originalLocalScale;

	private InputHandler touchOrMouseListener;

	/// <summary>
	/// Set only when a press lands on this beaker's own collider; the change and end handlers
	/// ignore the pointer otherwise.
	/// </summary>
	private bool isTouched;

    public Collider2D flask;


	void OnEnable () {

		originalLocalPosition = this.gameObject.transform.localPosition;
		originalRotation = this.gameObject.transform.rotation;
		originalLocalScale = this.gameObject.transform.localScale;

		touchOrMouseListener = InputEvent.AddListenerTouchOrMouse (TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd);

        // Kept off until a pick-up, so the flask collider only takes part in point queries while
        // the beaker is held.
        flask.enabled = false;

	}
		
	void TouchOrMouseStart(InputHandler handler)
	{
        Debug.Log(" i am in TouchMouseStartFunction ");

        InputHandlerPointer touch = (InputHandlerPointer)handler;

		Vector3 wp = Camera.main.ScreenToWorldPoint (touch.currentPosition);
		Vector2 touchPos = new Vector2 (wp.x, wp.y);

		// While a bottle is held, presses here are ignored, so a press on the beaker cannot start
		// a second drag at the same time.
		if(!CrytalMaker.GetInstance().DragingBottle)
		{
			// OverlapPoint returns a single collider at the point, so the beaker is picked only
			// when that collider is its own; another collider at the same spot can win instead.
			if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos)) {
			
				this.gameObject.transform.rotation = Quaternion.identity;
				// Overrides the identity rotation just set and tilts the held beaker 300 degrees
				// about the z axis.
				this.transform.rotation = Quaternion.AngleAxis(300,  new Vector3(0,0,1));
            
                flask.enabled = true;
                isTouched = true;
            }
		}
	}

	void TouchOrMouseChange(InputHandler handler)
	{
		if (isTouched) {
			InputHandlerPointer touch = (InputHandlerPointer)handler;

			Vector3 wp = Camera.main.ScreenToWorldPoint (touch.currentPosition);

			// Keeps the beaker's own z so only x and y follow the pointer.
			this.gameObject.transform.position = new Vector3( wp.x, wp.y, this.gameObject.transform.position.z);
		}
	}

	void TouchOrMouseEnd(InputHandler handler)
	{
        Debug.Log("Touch finished");
		if (isTouched) {
			InputHandlerPointer touch = (InputHandlerPointer)handler;

			Vector3 wp = Camera.main.ScreenToWorldPoint (touch.currentPosition);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);

			bool onFlask = false;
            // Every collider under the release point is searched, since the beaker's own collider
            // also lies there.
            Collider2D[] hit = Physics2D.OverlapPointAll(touchPos);
			if (hit != null) {

                for(int i =0 ; i<hit .Length ; i++)
                {
                    if(hit[i].gameObject.name == "3holeflashCollider")
                    {
                        onFlask = true;
                        Debug.Log(" hit flask  ");
                        transform.localPosition = new Vector3(-2.6f, 1.4f);
                        // With at least one strip poured, the beaker's collider is turned off so
                        // it cannot be picked again and the result check begins; an empty beaker
                        // is sent back instead.
                        if(GetComponent<BeakerStrips>().stripCount>0)
                        {
                            transform.GetComponent<Collider2D>().enabled = false;
                            CrytalMaker.GetInstance().checkingWiningCondition();
                        }

                        else
                            ReturnToOriginalPosition();
                        break;
                    }
                }
			
			}
            isTouched = false;

            if (!onFlask)
                ReturnToOriginalPosition();

		}

        // Runs on every pointer end, whether or not the beaker was held.
        flask.enabled = false;
	}

    public void ReturnToOriginalPosition()
    {
        this.gameObject.transform.localPosition = originalLocalPosition;
        this.gameObject.transform.rotation = originalRotation;
        this.gameObject.transform.localScale = originalLocalScale;
        
    }

	void OnDisable(){
		InputEvent.RemoveListener (touchOrMouseListener);
	}

	// Update is called once per frame
	void Update () {
	
	}

}
