/*
 * Makes one Hanoi plate draggable through the project's touch-or-mouse input events. A press that
 * lands on this plate's collider records the plate's position, and moves make it follow the
 * pointer. On release it asks HanoiManager to place the plate and snaps it back if the move is
 * refused. tower_go names the tower currently holding the plate and is updated by HanoiTower.
 */
using UnityEngine;

public class HanoiPiece : MonoBehaviour {
	private Vector3 originalPosition;
	private bool isTouched = false;
    /// <summary>
    /// Size rank compared by HanoiTower: a plate may only be placed on one with a larger weight.
    /// </summary>
    public int weight;
    public GameObject hanoiManagerGameObject;
    public GameObject tower_go;

    HanoiManager manager;

    InputEventNS.InputHandler touchOrMouseListener;

    // Use this for initialization
    void Start () {
        manager = hanoiManagerGameObject.GetComponent<HanoiManager>();


    }

   private void TouchOrMouseStart(InputEventNS.InputHandler handler)
    {

		InputEventNS.InputHandlerPointer inputHandlerPointer = (InputEventNS.InputHandlerPointer)handler;
		Vector3 touchPos = Camera.main.ScreenToWorldPoint(inputHandlerPointer.currentPosition);
		Vector3 wp = new Vector3(touchPos.x, touchPos.y);
		Vector2 touchPos2d = new Vector2(wp.x, wp.y);
		// Physics2D.OverlapPoint returns a single collider, so the drag starts only when that
		// collider is this plate's.
		Collider2D col = Physics2D.OverlapPoint (touchPos2d);

		if(gameObject.GetComponent<Collider2D>() == col) {
			gameObject.transform.rotation = Quaternion.identity;
			originalPosition = transform.position;
			isTouched = true;
		}

    }
    private void TouchOrMouseChange(InputEventNS.InputHandler handler)
    {
        if (isTouched)
		{
			InputEventNS.InputHandlerPointer inputHandlerPointer = (InputEventNS.InputHandlerPointer)handler;


			Vector3 touchPos = Camera.main.ScreenToWorldPoint(inputHandlerPointer.currentPosition);
			Vector3 wp = new Vector3(touchPos.x, touchPos.y);

            // Keeps the starting z, so the plate's depth doesn't change while it is dragged.
            gameObject.transform.position = new Vector3(wp.x, wp.y, originalPosition.z);
        }
    }
    private void TouchOrMouseEnd(InputEventNS.InputHandler handler)
    {
        if (isTouched)
        {
            if (!manager.CheckIfMoveToTower(this))
            {
					gameObject.transform.position = originalPosition;
            }
            isTouched = false;
        }
    }

    private void OnEnable()
    {
        // Registered on each enable and removed in OnDisable.
        touchOrMouseListener = InputEventNS.InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1f);
    }

    private void OnDisable()
    {
        InputEventNS.InputEvent.RemoveListener(touchOrMouseListener);
    }
}
