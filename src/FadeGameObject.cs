/*
 * Fades a sprite's alpha in or out with iTween value tweens and lets callers swap its sprite or
 * tint.
 */
using UnityEngine;

public class FadeGameObject : MonoBehaviour {

    public SpriteRenderer sprite;

	// Use this for initialization
	void Start () {
        sprite = transform.GetComponent<SpriteRenderer>();
	}

	public void FadeOut(){
		// Tweens a float from 1 to 0 over one second; iTween calls setAlphaa by name on each
		// update, so that string must match the method.
		iTween.ValueTo(gameObject,iTween.Hash("from", 1f , "to", 0f, "time", 1f , "easetype", "linear" , "onupdate", "setAlphaa"));
	}

	public void FadeIn(){
		iTween.ValueTo(gameObject,iTween.Hash("from", 0f , "to", 1f, "time", 1f , "easetype", "linear" , "onupdate", "setAlphaa"));
	}

	public void setAlphaa(float newAlpha){
        sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, newAlpha); ;
	}

	public void SetColor(Color col)
	{
        // Alpha is forced to 0, so a new tint stays hidden until FadeIn runs.
        col.a = 0;
        sprite.color = col;
    }

    public void SetSprite(Sprite sp)
    {
        sprite.sprite = sp;
    }
}
