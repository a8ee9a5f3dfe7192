using UnityEngine;

public class ToggleWithVisualPiece : MonoBehaviour {

	public bool shouldBePressed;
	public bool isPressed;
	public ToggleWithVisualManager manager;

	/// <summary>
	/// This is also true when both flags are false.
	/// </summary>
	public bool isCorrect() {
		return (shouldBePressed == isPressed);
	}

	/// <summary>
	/// This needs a collider. The state and visibility change before the manager is notified, so
	/// the manager reads the new state.
	/// </summary>
	void OnMouseDown() {
		isPressed = !isPressed;
		GetComponent<Renderer>().enabled = isPressed;
		manager.PieceToggled(this);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
