/*
 * Fills a promo list cell from a JSON node and opens its store link when tapped. SetData copies
 * the title, the description and a platform-specific market link. It then starts a coroutine that
 * downloads the icon and turns it into a sprite. Title cells use only SetTitle.
 */
using UnityEngine;
using System.Collections;
using I2.Loc.SimpleJSON;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GameAnalyticsSDK;

public class ScrollCell : MonoBehaviour, IPointerClickHandler {

	public Text Title;
	public Text Description;
	public Image Icon;
	public int index;
	public string marketLink;


	public void OnPointerClick(PointerEventData eventData){
        Debug.Log("cell tapped with Title: " + Title.text);
        // Logs a design event keyed by the displayed title before opening the link.
        GameAnalytics.NewDesignEvent("CrossPromoTapped:" + Title.text);
        // On platforms other than Android and iPhone, SetData never sets marketLink, so it keeps
        // its serialized value.
        Application.OpenURL (marketLink);
	}

	public void SetData(JSONNode nodeData){

		Title.text = nodeData [CPConstants.KEY_TITLE];
        Title.text = Title.text.ToUpper();
		Description.text = nodeData [CPConstants.KEY_DESC];

		if (Application.platform == RuntimePlatform.Android) {
			// Android builds choose between the Google Play and Kindle links by a build setting.
			if (HaikuBuildSettings.isGooglePlay) {
				marketLink = nodeData [CPConstants.KEY_ANDROID];
			} else {
				marketLink = nodeData [CPConstants.KEY_KINDLE];
			}
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			marketLink = nodeData [CPConstants.KEY_IOS];
		}

		LoadThumbnail (nodeData [CPConstants.KEY_ICON]);

	}

    public void SetTitle(string _title) {
        Title.text = _title;
    }

	private void LoadThumbnail(string url){
		WWW www = new WWW(url);
		StartCoroutine(WaitForRequest(www));
	}

	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;

		// check for errors
		if (www.error == null)
		{
			// The sprite covers the whole downloaded texture, with its pivot at the centre.
			// Each read of www.texture makes a new texture, so it is read once.
			Texture2D texture = www.texture;
			Icon.sprite = Sprite.Create(texture, new Rect(0,0, texture.width, texture.height), new Vector2(0.5f, 0.5f) );
		} else {
			// On error the icon keeps whatever sprite it already had.
			Debug.Log("Unable to download image");
		}
	}

}
