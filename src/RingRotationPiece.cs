/*
 * Turns a ring by dragging around its own centre, and can carry a linked ring by the same amount.
 * On release the ring snaps to 20-degree steps and compares its angle with its target; when it
 * becomes correct it asks the RingManager to check all rings. The manager's isRotating flag stops
 * a second ring from starting a drag while one is held.
 */
using UnityEngine;
using InputEventNS;

public class RingRotationPiece : MonoBehaviour {

  private Vector3 centerPoint = new Vector3(0f, 0f, 0);

  private bool isTouched;

  private float cachedAngle;

  private float originalAngle;

  private float newAngle;

	public int correctLocalZ;
	public bool isCorrect;

	public GameObject linkedRing;
  public RingManager ringManager;
  private bool didGetTouchMove;

  private InputHandler touchOrMouseListener;

  // Use this for initialization
  void Start () {
    originalAngle = transform.rotation.eulerAngles.z;
    Debug.Log("Staring original angle for ring: " + name + " is: " + originalAngle);
  }

	private void TouchOrMouseStart(InputHandler handler) {
		InputHandlerPointer pointer = (InputHandlerPointer)handler;
		Vector3 touchPosition = Camera.main.ScreenToWorldPoint(pointer.currentPosition);
		Vector2 point = new Vector2(touchPosition.x, touchPosition.y);

		if (GetComponent<Collider2D>().OverlapPoint(point) && !ringManager.isRotating) {
			centerPoint = transform.position;
			isTouched = true;
			ringManager.isRotating = true;
			didGetTouchMove = false;
			// The press angle is measured from the ring's centre, so later moves can turn the ring
			// by the change alone.
			cachedAngle = Mathf.Atan2(touchPosition.y - centerPoint.y, touchPosition.x - centerPoint.x) * Mathf.Rad2Deg;
		} 
	}

  public void TouchOrMouseChange(InputHandler handler) {
		InputHandlerPointer pointer = (InputHandlerPointer)handler;
    if (isTouched)
      TouchedMove(pointer.currentPosition);
  }

  public void TouchOrMouseEnd(InputHandler handler) {
    if (isTouched) {
      isTouched = false;
      ringManager.isRotating = false;
      // A press and release with no movement leaves the ring's angle and its correct state
      // unchanged.
      if (didGetTouchMove)
        TouchEnded();
    }
  }

  public void TouchedMove(Vector3 touchPosition) {
	    Vector3 offsetFromCenter = Camera.main.ScreenToWorldPoint(touchPosition) - centerPoint;
      float newTouchPointAngle = Mathf.Atan2(offsetFromCenter.y, offsetFromCenter.x) * Mathf.Rad2Deg;

      // The ring turns by how far the pointer has swept since the press: a start of 40, a press at
      // 90 and the pointer now at 120 give 70.
      newAngle = newTouchPointAngle + originalAngle - cachedAngle;

      Debug.Log("name: " + name + " NTP: " + newTouchPointAngle + " origAngle: " + originalAngle + " cached: " + cachedAngle + " newA: " + newAngle);

		  transform.rotation = Quaternion.AngleAxis(newAngle, Vector3.forward);

			// rotate link so it is onTop
			if(linkedRing) {
				// The linked ring takes this ring's centre and press angle, so it turns by the same
				// change.
				linkedRing.GetComponent<RingRotationPiece>().centerPoint = centerPoint;
				linkedRing.GetComponent<RingRotationPiece>().cachedAngle = cachedAngle;
				linkedRing.GetComponent<RingRotationPiece>().TouchedMove(touchPosition);
			}

	    didGetTouchMove = true;
	}

	public void TouchEnded() {
    // let linked piece know you ended
    if(linkedRing) {
      // The linked ring finishes first, so its isCorrect is up to date before this ring asks the
      // manager to check.
      linkedRing.GetComponent<RingRotationPiece>().TouchEnded();
    }

    // round to snap
    newAngle = RoundAngle(newAngle, 20);
    transform.rotation = Quaternion.AngleAxis (newAngle, Vector3.forward);

		originalAngle = newAngle;
    Debug.Log(" original angle: " + originalAngle);

		// eulerAngles gives 0 to 360, so a snapped angle of -40 reads about 320 here and
		// correctLocalZ must use that range; rounding to 10 absorbs float error such as 319.99.
		int currentRotation = RoundAngle(this.gameObject.transform.rotation.eulerAngles.z, 10);
		if (currentRotation == correctLocalZ) {
			isCorrect = true;
			ringManager.CheckIfWin ();
			Debug.Log ("Correct angle " + this.gameObject);
		} else {
			isCorrect = false;
			Debug.Log ("Current angle " + currentRotation + " ideal rotation" + correctLocalZ);
		}
	}

  private int RoundAngle(float number, int roundToNumber) {
    int roundThis = Mathf.RoundToInt(number);
    return (int) Mathf.Round(roundThis/ (float)roundToNumber) * roundToNumber;
  }

  void OnEnable() {
    touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1);
  }

  void OnDisable() {
    InputEvent.RemoveListener(touchOrMouseListener);
  }
}
