using UnityEngine;

public class RotatePiece : MonoBehaviour {

	public float[] rotations;
	public int correctRotationIndex;
	private int currentRotationIndex;
	private int originalRotationIndex;


	public RotatePiecesManager manager;

	public AudioClip cycleSound;

	public bool wheelSprites;

	private bool countUp; // used with wheel sprites, wheel will count 0..n and then down to 0 n..0

	private Sprite originalSprite;
	private int originalCurrentSpriteIndex;

	// Use this for initialization
	void Start () {
		// determine the starting point for the angle (without snapping on start)
		// can't use a var because these may multiple of same angle with different sprite
		// used only for non wheels
		for (int i = 0; i < rotations.Length; i++) {
			float zAngle = transform.eulerAngles.z;
			// Angles match within a small tolerance, so -90 matches 270. The last matching entry
			// wins. If nothing matches, both indices stay 0.
			if (Mathf.Abs(Mathf.DeltaAngle(zAngle, rotations[i])) < 0.01f) {
				currentRotationIndex = i;
				originalRotationIndex = i;
				Debug.Log("Current & Original rotation index: " + i);
			}
		}
	}

	public void ResetPiece() {
		// The index changes at once, while the tween takes one second.
		currentRotationIndex = originalRotationIndex;
		iTween.RotateTo (gameObject, iTween.Hash ("z", rotations[originalRotationIndex], "time", 1.0));
	}

	void OnMouseDown() {
		// increment rotation
		Helper.PlayAudioIfSoundOn (cycleSound);

		// Wheels bounce between the ends. With 4 entries the order is 0,1,2,3,2,1,0,1.
		if (wheelSprites) { // wheel with sprite swapping
			if (currentRotationIndex == rotations.Length - 1) {
				currentRotationIndex -= 1;
				countUp = false;
			} else if (currentRotationIndex == 0) {
				currentRotationIndex += 1;
				countUp = true;
			} else if (countUp) {
				currentRotationIndex += 1;
			} else {
				currentRotationIndex -= 1;
			}

		} else {
			// Non-wheel pieces wrap from the last entry to 0.
			if (currentRotationIndex == rotations.Length - 1) {
				currentRotationIndex = 0;
			} else {
				currentRotationIndex++;
			}
		}

		iTween.RotateTo (gameObject, iTween.Hash ("z", rotations[currentRotationIndex], "time", 1.0));
			
		// The count is updated on every tap, but a win is only checked when this piece lands on
		// its correct index.
		manager.UpdateNumberCorrect ();

		if (currentRotationIndex == correctRotationIndex) {
			manager.CheckIfWin ();
		}
	}

	public bool isCorrect() {
		if (currentRotationIndex == correctRotationIndex)
			return true;
		else return false;
	}
}
