/*
 * Lets a piece be dragged onto a bolt chosen by its manager or sent back where it started. A press
 * on the piece starts a drag, or returns the piece at once if it already sits on a bolt. While
 * dragged it follows the pointer, and on release the manager picks a bolt to snap to; with no bolt
 * the piece goes home. Start must run before any input, since it records the home position,
 * rotation and sprite that every return restores.
 */
using UnityEngine;
using InputEventNS;

public class PortholePiece : MonoBehaviour {

	public PortholeManager.GearType gearType;

	public GameObject manager_go;
	private PortholeManager manager;

	bool isTouched;

	private PortholeBolt hitTargetOn;

  Vector3 originalLocalPosition;
  Quaternion originalRotation;

  public AudioClip onOrOffSound;
  public Sprite spriteWhenDragging;
  private Sprite originalSprite;

  private InputHandler touchOrMouseListener;

	// Use this for initialization
	void Start () {
		manager = manager_go.GetComponent<PortholeManager> ();

		originalLocalPosition = gameObject.transform.localPosition;
		originalRotation = gameObject.transform.rotation;
    originalSprite = gameObject.GetComponent<SpriteRenderer>().sprite;
  }

  private void TouchOrMouseStart(InputHandler handler) {
    InputHandlerPointer pointer = (InputHandlerPointer)handler;
    Vector3 touchPosition = Camera.main.ScreenToWorldPoint(pointer.currentPosition);
    Vector2 point = new Vector2(touchPosition.x, touchPosition.y);
    // Physics2D.OverlapPoint reports only one collider at the point, so where pieces overlap, only
    // the one it reports reacts.
    if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(point)) {

      // The dragging rotation and sprite are set even for a tap that sends the piece home;
      // ReturnToOriginalPosition then puts both back.
      gameObject.transform.rotation = Quaternion.identity;
      if (spriteWhenDragging != null)
        gameObject.GetComponent<SpriteRenderer>().sprite = spriteWhenDragging;
      if (hitTargetOn != null) // if piece is currently on a target and you tap it, it will be removed.
        ReturnToOriginalPosition();
      else
        isTouched = true;
    }
  }

  private void TouchOrMouseChange(InputHandler handler) {
    if (isTouched) {
      InputHandlerPointer pointer = (InputHandlerPointer)handler;
      Vector3 touchPosition = Camera.main.ScreenToWorldPoint(pointer.currentPosition);
      gameObject.transform.position = new Vector3(touchPosition.x, touchPosition.y, gameObject.transform.position.z);
    }
  }

  private void TouchOrMouseEnd(InputHandler handler) {
    if (isTouched) {
      isTouched = false;
      // The manager picks the bolt, if any; null sends the piece home.
      PortholeBolt hitTarget = manager.CheckIfMove(this);
      if (hitTarget == null) {
        Debug.Log("hit target is null");
        ReturnToOriginalPosition();
      } else {
        SnapToTarget(hitTarget);
      }
    }
  }

	private void SnapToTarget(PortholeBolt target) {
		Debug.Log ("Snapping " + name + " toBolt: " + target.name);
    Helper.PlayAudioIfSoundOn(onOrOffSound);

		gameObject.transform.position = new Vector3 (target.transform.position.x, 
			target.transform.position.y, originalLocalPosition.z);

		// Remembering the bolt turns the next press on this piece into a removal instead of a
		// drag.
		hitTargetOn = target;
	}

	private void ReturnToOriginalPosition() {
		// returning to open spot

    Helper.PlayAudioIfSoundOn(onOrOffSound);

		gameObject.transform.localPosition = originalLocalPosition;
    gameObject.transform.rotation = originalRotation;
    gameObject.GetComponent<SpriteRenderer>().sprite = originalSprite;

		// Only a piece that sat on a bolt has a bolt to release; a failed drop skips this.
		if (hitTargetOn != null) {
			Debug.Log ("Restoring original position and clearing hit target");

			GetComponent<PlayMakerFSM> ().SendEvent ("deactivate");

			hitTargetOn.isRotating = false;
			hitTargetOn.currentPiece = null;
			hitTargetOn = null;
			manager.RecalculateRotation ();
		}
	}

  void OnEnable() {
    touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1);
  }

  void OnDisable() {
    InputEvent.RemoveListener(touchOrMouseListener);
  }
}
