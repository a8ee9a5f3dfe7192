/*
 * Marks an item as correct or not and tracks whether it is selected. Setting isSelected scales the
 * item up by 20% in x and y with z fixed at 1, or restores the scale recorded in Start.
 */
using UnityEngine;


public class SelectCorrectItemPiece : MonoBehaviour {

	public bool isCorrect;
	bool _isSelected;
	Vector3 originalScale;
	Vector3 selectedScale;



	// Use this for initialization
	void Start () {
		originalScale = transform.localScale;
		selectedScale = new Vector3(originalScale.x * 1.2f, originalScale.y * 1.2f, 1);
	}

	public bool isSelected {
		set {
			_isSelected = value;

			if (_isSelected) {
				transform.localScale = selectedScale;
			} else {
				transform.localScale = originalScale;
			}
		}
		get {
			return _isSelected;
		}
	}
}
