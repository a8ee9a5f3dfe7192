/*
 * Drags a coloured bottle with touch or mouse and, when it is released over an object named
 * "beaker", pours a strip of its colour through CrytalMaker. OnEnable saves the pose and registers
 * pointer callbacks, which OnDisable removes. A press on the bottle tilts it and raises
 * CrytalMaker.DragingBottle, which blocks the beaker from being picked. Releasing clears the flag
 * and returns the bottle to its saved pose, whether or not anything was poured.
 */
using UnityEngine;
using InputEventNS;

public class BottleMovement : MonoBehaviour {

	private Vector3 originalLocalPosition;
	private Quaternion originalRotation;
	private Vector3 originalLocalScale;

	private InputHandler touchOrMouseListener;

	private bool isTouched;

	/// <summary>
	/// Colour this bottle adds, passed to CrytalMaker on each pour.
	/// </summary>
	public CrytalMaker.ColorSelection _col;

	void OnEnable () {

		originalLocalPosition = this.gameObject.transform.localPosition;
		originalRotation = this.gameObject.transform.rotation;
		originalLocalScale = this.gameObject.transform.localScale;

		touchOrMouseListener = InputEvent.AddListenerTouchOrMouse (TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd);

	}

	void TouchOrMouseStart(InputHandler handler)
	{

        Debug.Log(" i am in TouchMouseStartFunction ");
		InputHandlerPointer touch = (InputHandlerPointer)handler;

		Vector3 wp = Camera.main.ScreenToWorldPoint (touch.currentPosition);
		Vector2 touchPos = new Vector2 (wp.x, wp.y);

		if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos)) {

			this.gameObject.transform.rotation = Quaternion.identity;
			// Overrides the identity rotation and tilts the held bottle 45 degrees about the z
			// axis.
			this.transform.rotation = Quaternion.AngleAxis(45,  new Vector3(0,0,1));

			isTouched = true;
			// Shared flag read by BeakerMovement's press handler.
			CrytalMaker.GetInstance ().DragingBottle = true;
		}
	}


	void TouchOrMouseChange(InputHandler handler)
	{
		if (isTouched) {
			InputHandlerPointer touch = (InputHandlerPointer)handler;

			Vector3 wp = Camera.main.ScreenToWorldPoint (touch.currentPosition);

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

            // Every collider under the release point is searched, since the bottle's own collider
            // sits there too.
            Collider2D[] hit = Physics2D.OverlapPointAll(touchPos);


            if(hit != null)
            {
                for(int i =0; i < hit.Length ; i++ )
                {
                    // Matching is by GameObject name, so the beaker object must keep exactly this
                    // name; the break limits a release to one strip.
                    if (hit[i].gameObject.name == "beaker")
                    {
                        Debug.Log(" adding strips ");
                        CrytalMaker.GetInstance().AddingStriptoBeaker(transform.GetComponent<SpriteRenderer>(), _col);
                        break;
                    }
                }
            }
			
			isTouched = false;

			// Cleared only inside the held branch, so it pairs with the press that set it.
			CrytalMaker.GetInstance ().DragingBottle = false;

			ReturnToOriginalPosition();
		}
	}

	void ReturnToOriginalPosition()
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
