using UnityEngine;

/// <summary>
/// A bottle of the chemistry puzzle, a child of its ChemistryManager. Dragged and released, it asks
/// the manager to place it on the flask target and goes back when refused. Result bottles (Blue,
/// Yellow, Red, Green) start hidden and untappable until the manager makes them.
/// </summary>
public class ChemistryBottle : MonoBehaviour {

	public ChemistryManager.BottleType bottleType;

	private ChemistryManager manager;

	private Vector3 originalPosition;
	private Quaternion originalRotation;

	private InputEventNS.InputHandler touchOrMouseListener;

	private bool isTouched;

	void Start () {
		manager = transform.parent.GetComponent<ChemistryManager>();
		originalPosition = transform.localPosition;
		originalRotation = transform.localRotation;

		if (bottleType == ChemistryManager.BottleType.Blue || bottleType == ChemistryManager.BottleType.Yellow
		    || bottleType == ChemistryManager.BottleType.Red || bottleType == ChemistryManager.BottleType.Green) {
			GetComponent<Renderer>().enabled = false;
			GetComponent<Collider2D>().enabled = false;
		}
	}

	void TouchOrMouseStart(InputEventNS.InputHandler handler) {
		InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer) handler;
		Vector3 wp = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition);

		if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(new Vector2(wp.x, wp.y))) {
			isTouched = true;
		}
	}

	void TouchOrMouseChange(InputEventNS.InputHandler handler) {
		if (isTouched) {
			InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer) handler;
			Vector3 wp = Camera.main.ScreenToWorldPoint(handlerPointer.currentPosition);
			transform.position = new Vector3(wp.x, wp.y, transform.position.z);
		}
	}

	void TouchOrMouseEnd(InputEventNS.InputHandler handler) {
		if (isTouched) {
			isTouched = false;
			// An accepted bottle has already been placed on the target by the manager.
			if (!manager.CheckIfMove(this)) {
				ReturnToOriginalPosition();
			}
		}
	}

	/// <summary>
	/// The rotation is restored too, because the pour tilts the bottle.
	/// </summary>
	public void ReturnToOriginalPosition() {
		transform.localPosition = originalPosition;
		transform.localRotation = originalRotation;
	}

	void OnEnable() {
		touchOrMouseListener = InputEventNS.InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1f);
	}

	void OnDisable() {
		InputEventNS.InputEvent.RemoveListener(touchOrMouseListener);
	}
}
