/*
 * Makes a clickable piece cycle through allSprites: each click picks another index, plays a sound,
 * has the manager recount, and asks it to check for a win when the index equals correctSprite.
 * Start records the index of the starting sprite so ResetPiece can restore both picture and index.
 */
using UnityEngine;
using System.Collections;

public class CycleThroughImages : MonoBehaviour {
	public Sprite[] allSprites;
	private int currentSprite;
	public int correctSprite;
	public CycleThroughImagesManager manager;
	public AudioClip cycleSound;
	public bool wheelSprites = false;
	private bool countUp;
	private Sprite originalSprite;
	private int originalCurrentSpriteIndex;
	public bool resetColliderOnSpriteSwitch = false;

	void Start () {
		// Finds the starting sprite's index; a null entry matches an empty renderer, and with no
		// match the index stays 0.
		for (int i = 0; i < allSprites.Length; i++) {
			Sprite sprite = allSprites[i];
			if (sprite == null) {
				if (GetComponent<SpriteRenderer>().sprite == null) {
					currentSprite = i;
				}
			}
			else if (sprite.Equals(GetComponent<SpriteRenderer>().sprite)) {
				currentSprite = i;
				break;
			}
		}
		originalCurrentSpriteIndex = currentSprite;
		originalSprite = GetComponent<SpriteRenderer>().sprite;
	}

	public void ResetPiece() {
		GetComponent<SpriteRenderer>().sprite = originalSprite;
		currentSprite = originalCurrentSpriteIndex;
	}
	
	void OnMouseDown () {
		// Bounces between the ends instead of wrapping: with three sprites, clicks from 0 give 1,
		// 2, 1, 0, 1.
		if (wheelSprites) {
			if (currentSprite == allSprites.Length - 1) {
				currentSprite = currentSprite - 1;
				countUp = false;
			}
			else if (currentSprite == 0) {
				currentSprite = currentSprite + 1;
				countUp = true;
			}
			else if (countUp) {
				currentSprite = currentSprite + 1;
			}
			else {
				currentSprite = currentSprite - 1;
			}
		}
		else {
			if (currentSprite == allSprites.Length - 1) {
				currentSprite = 0;
			}
			else {
				currentSprite = currentSprite + 1;
			}
		}
		Helper.PlayAudioIfSoundOn (cycleSound);
		manager.UpdateNumberCorrect ();
		GetComponent<SpriteRenderer>().sprite = allSprites[currentSprite];
		if (resetColliderOnSpriteSwitch) {
			StartCoroutine (ResetCollider());
		}
		if (currentSprite == correctSprite) {
			manager.CheckIfWin();
		}
	}

	/// <summary>
	/// Replaces the PolygonCollider2D a tenth of a second later so the new one takes its outline
	/// from the sprite now showing; during the wait the object has no collider.
	/// </summary>
	private IEnumerator ResetCollider () {
		Destroy (gameObject.GetComponent<PolygonCollider2D>());
		yield return new WaitForSeconds(0.1f);
		gameObject.AddComponent<PolygonCollider2D>();
	}

	public bool isCorrect() {
		return (currentSprite == correctSprite);
	}
}
