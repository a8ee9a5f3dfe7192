/*
 * Shows up to eight coloured strips inside the beaker by switching on SpriteRenderers from Strips
 * in order. stripCount serves as the index of the next free slot. OnEnable and Restart both clear
 * the count and hide every renderer. Restart also restores the pose captured on enable and
 * re-enables the collider, while MixtureMixing only empties the strips.
 */
using UnityEngine;

public class BeakerStrips : MonoBehaviour {


    /// <summary>
    /// Values index StripsColorSprites, so that array must be ordered red, blue, silver.
    /// </summary>
    public enum colorOfStrip
    {
        red,
        blue,
        silver
    }


	public Sprite[] StripsColorSprites;
	public SpriteRenderer[] Strips;

	/// <summary>
	/// Next slot to fill and the number of strips shown; BeakerMovement reads it to decide whether
	/// a drop on the flask starts the check.
	/// </summary>
	public int stripCount;

	private Vector3 originalLocalPosition;
	private Quaternion originalRotation;
	private Vector3 originalLocalScale;


	void OnEnable () {
        stripCount = 0;
        DisableStripsSpriteRender();

		originalLocalPosition = this.gameObject.transform.localPosition;
		originalRotation = this.gameObject.transform.rotation;
		originalLocalScale = this.gameObject.transform.localScale;

	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Tints the next slot's existing sprite instead of swapping it.
	/// </summary>
	public void AddingStrips(Color stripColor){

        // The cap of 8 is fixed in code, so Strips must hold at least eight renderers.
        if (stripCount < 8)
        {

            Strips[stripCount].color = stripColor;
            Strips[stripCount].enabled = true;
            stripCount++;
		}
		else{
			Debug.Log("Unable to add more strips ");
		}
	}

	public void AddingStrips(CrytalMaker.ColorSelection stripColor){

        if (stripCount < 8)
        {

            // Only Blue, Red and Silver choose a sprite; any other colour leaves the slot's
            // current sprite, but the slot is still shown and counted.
            switch (stripColor)
            {
                case CrytalMaker.ColorSelection.Blue:
                    Strips[stripCount].sprite = StripsColorSprites[(int)colorOfStrip.blue];
                    break;
                case CrytalMaker.ColorSelection.Red:
                    Strips[stripCount].sprite = StripsColorSprites[(int)colorOfStrip.red];
                    break;
                case CrytalMaker.ColorSelection.Silver:
                    Strips[stripCount].sprite = StripsColorSprites[(int)colorOfStrip.silver];
                    break;
                default:
                    break;
            }

            Strips[stripCount].enabled = true;
            stripCount++;
        }


		else{
			Debug.Log("Unable to add more strips ");
		}
	}

    private void DisableStripsSpriteRender()
    {
        for (int i = 0; i < Strips.Length; i++)
        {
            Strips[i].enabled = false;
        }
    }

    public void Restart()
    {
        stripCount = 0;
        DisableStripsSpriteRender();

        this.gameObject.transform.localPosition = originalLocalPosition;
        this.gameObject.transform.rotation = originalRotation;
        this.gameObject.transform.localScale = originalLocalScale;

        this.gameObject.GetComponent<Collider2D>().enabled = true;
    }

    public void MixtureMixing()
    {
        stripCount = 0;
        DisableStripsSpriteRender();
    }


}
