/*
 * Shows a two-character number string as two sprites from digits: the first character picks the
 * tens sprite and the second picks the ones sprite.
 */
using UnityEngine;

public class ShowTwoDigit : MonoBehaviour {

	public Sprite[] digits;

	public SpriteRenderer onesDigit;
	public SpriteRenderer tensDigit;

	public void ShowNumber(string number) {
		int tensValue;
		int onesValue;
		// If a character is not a digit, TryParse leaves 0, so "7x" shows 7 and 0.
		int.TryParse(number[0].ToString(), out tensValue);
		int.TryParse(number[1].ToString(), out onesValue);

		onesDigit.sprite = digits[onesValue];
		tensDigit.sprite = digits[tensValue];
	}

}
