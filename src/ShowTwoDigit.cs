using UnityEngine;

public class ShowTwoDigit : MonoBehaviour {

	public Sprite[] digits;

	public SpriteRenderer onesDigit;
	public SpriteRenderer tensDigit;

	public void ShowNumber(string number) {
		int res;
		int res2;
		// Expects at least two characters, tens then ones, as in "07"; a non-digit shows
		// digits[0].
		int.TryParse(number[0].ToString(), out res);
		int.TryParse(number[1].ToString(), out res2);

		onesDigit.sprite = digits[res2];
		tensDigit.sprite = digits[res];
	}

}
