using UnityEngine;
using InputEventNS;

/// <summary>
/// Draggable weighted piece. On release, the manager picks a plate for it; if none takes it, the
/// piece goes back where it started.
/// </summary>
public class MultiScalePiece : MonoBehaviour {


    public MultiPieceScaleManager manager;

	bool isTouched;

	private MultiScaleTarget scaleOn;

	//keep track of original local position and rotation of pieces
	private Vector3 originalLocalPosition;
	private Quaternion originalRotation;

	private Transform originalParent;

	public AudioClip onOrOffSound;

	public Sprite spriteWhenDragging;

	private Sprite originalSprite;

    public int weight;

    private InputEventNS.InputHandler touchOrMouseListener;

    // Use this for initialization
    void Start () {

		//save local transformation properties
		originalLocalPosition = gameObject.transform.localPosition;
		// The world rotation is saved and later restored, which undoes the identity rotation set
		// when a drag starts.
		originalRotation = gameObject.transform.rotation;
		originalParent = gameObject.transform.parent;

		originalSprite = gameObject.GetComponent<SpriteRenderer> ().sprite;
        touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, 
            TouchOrMouseEnd, 1.0f);
	}

    void TouchOrMouseStart(InputHandler handler)
    {
        InputHandlerPointer pointer = (InputHandlerPointer)handler;
        // No check for inputEvent.eventSubType needed here, as it's already made in the InputHandler

        Vector3 mousePos = new Vector3(pointer.currentPosition.x, pointer.currentPosition.y, 0.0f);
        Vector3 worldPoint = Camera.main.ScreenToWorldPoint(mousePos);
        Vector2 worldMousePos = new Vector2(worldPoint.x, worldPoint.y);

        Collider2D hitCollider = GetComponent<Collider2D>();
        // OverlapPoint returns a single collider, so where pieces overlap only the one it returns
        // reacts.
        if (hitCollider == Physics2D.OverlapPoint(worldMousePos))
        {
            gameObject.transform.rotation = Quaternion.identity;
            if (spriteWhenDragging != null)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = spriteWhenDragging;
            }

            // Touching a piece that is on a plate takes it off and sends it home. isTouched stays
            // false, so the move and release handlers ignore the rest of this touch.
            if (scaleOn != null)
            {
                Debug.Log("On plate, removing");
                scaleOn.RemovePieceFromScale(this);
            }
            else
            {
                Debug.Log("Setting isTouched to true");
                isTouched = true;
            }
        }
    }

    void TouchOrMouseChange(InputHandler handler)
    {
        if (isTouched)
        {
            InputHandlerPointer pointer = (InputHandlerPointer)handler;
            // No check for inputEvent.eventSubType needed here, as it's already made in the InputHandler

            // The following code is for a conversion from screen to world space, no need to go into detail
            // To just receive a touch position, you can use pointer.currentPosition, no need for a control class here
            Vector2 mousePos = new Vector2(pointer.currentPosition.x, pointer.currentPosition.y);
            Vector2 worldPoint = Camera.main.ScreenToWorldPoint(mousePos);
            this.transform.position = new Vector3(worldPoint.x, worldPoint.y, this.transform.position.z);
        }
    }

    void TouchOrMouseEnd(InputHandler handler)
    {
        if (isTouched)
        {
            isTouched = false;
            // The plate is kept so the next touch knows to remove the piece from it. Null means no
            // plate had room.
            scaleOn = manager.CheckIfMove(this);

            if (scaleOn == null)
            {
                Debug.Log("hit target is null");
                ReturnToOriginalPosition();
            }
        }
    }

	public void ReturnToOriginalPosition(){
		scaleOn = null;
        Helper.PlayAudioIfSoundOn(onOrOffSound);
		// The parent is restored before the local position because plates reparent the piece, and
		// the saved local position is relative to the original parent.
		gameObject.transform.parent = originalParent;
		gameObject.transform.localPosition = originalLocalPosition;
		gameObject.transform.rotation = originalRotation;
		gameObject.GetComponent<SpriteRenderer> ().sprite = originalSprite;
	}
    
    /// <summary>
    /// Removing the listener stops all input for this piece.
    /// </summary>
    void DisableScalePiece()
    {
        InputEvent.RemoveListener(touchOrMouseListener);
        enabled = false;
    }
}
