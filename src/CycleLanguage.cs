/*
 * Clicking the object moves I2 Localization to the next language in its list, wrapping to the
 * first after the last, and then sets the icon to that language's flag. RefreshFlag also runs at
 * start so the icon matches the language already active.
 */
using UnityEngine;
using System.Collections.Generic;

public class CycleLanguage : MonoBehaviour {


	public Sprite usaFlag;
	public Sprite japaneseFlag;
	public Sprite germanFlag;
	public Sprite spanishFlag;
	public Sprite frenchFlag;
	public Sprite italianFlag;
	public Sprite portugueseFlag;
	public Sprite koreanFlag;
	public SpriteRenderer languageIcon;
	private string findName = string.Empty;

	void Start () {
		RefreshFlag ();
	}

	void OnMouseDown()
	{
		List<string> lista = I2.Loc.LocalizationManager.GetAllLanguages ();

		foreach (string name in lista) {
			Debug.Log ("Languages " + name);
		}
		// FindIndex compares through isName, which reads findName, so findName must be set before
		// the search.
		findName = I2.Loc.LocalizationManager.CurrentLanguage;
				int index = lista.FindIndex(isName);

				Debug.Log ("Current language is " + index + " name: " + I2.Loc.LocalizationManager.CurrentLanguage + " count " + lista.Count);

				// With four languages, index 3 wraps to 0; an index of -1, when the current
				// language is not in the list, also becomes 0.
				if (index >= lista.Count - 1) {
						index = 0;
				} else {
						index++;
				}


		I2.Loc.LocalizationManager.CurrentLanguage = lista [index];
		RefreshFlag ();
	}

	void RefreshFlag(){
		string currentLanguage = I2.Loc.LocalizationManager.CurrentLanguage;

		// A language with no branch here keeps the previous sprite.
		if (currentLanguage.Equals ("English")) {
			languageIcon.sprite = usaFlag;
		} else if (currentLanguage.Equals ("Japanese")) {
			languageIcon.sprite = japaneseFlag;
		} else if (currentLanguage.Equals ("German")) {
			languageIcon.sprite = germanFlag;
		} else if (currentLanguage.Equals ("French")) {
			languageIcon.sprite = frenchFlag;
		} else if (currentLanguage.Equals ("Spanish")) {
			languageIcon.sprite = spanishFlag;
		} else if (currentLanguage.Equals ("Italian")) {
			languageIcon.sprite = italianFlag;
		} else if (currentLanguage.Equals ("Portuguese")) {
			languageIcon.sprite = portugueseFlag;
		} else if (currentLanguage.Equals ("Korean")) {
			languageIcon.sprite = koreanFlag;
		}

	}

	private bool isName(string name) {
		return name == findName;
	}

}
