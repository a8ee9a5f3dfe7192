/*
 * Builds a scrolling list of promoted games from JSON downloaded at start. Start registers the
 * shared instance and begins the request, and a coroutine waits for it. On success, each category
 * adds a title cell and then one game cell per item, stacked downward inside grid from below the
 * header. A running y position and total height are passed by reference through the cell builders;
 * afterwards the grid is resized to that total and the promo button is shown. On a download error
 * only a log line is written.
 */
using UnityEngine;
using System.Collections;
using I2.Loc.SimpleJSON;
using UnityEngine.UI;

public class CrossPromoController : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so GetSharedInstance returns null until this component has started.
	/// </summary>
	public static CrossPromoController _sharedInstance = null;

	public TextAsset jsonText;

	public GameObject grid;
	public GameObject crossPromoButton;

	public RectTransform header;

	private JSONArray _categories;
	private JSONNode _games;

	// Use this for initialization
	void Start () {
        Debug.Log(" i am in " + header.rect.height);
        _sharedInstance = this;
		FetchCrossPromoJson ();
	}

	public static CrossPromoController GetSharedInstance(){
		return _sharedInstance;
	}

	public JSONNode GetGamesDictionary(){
		return _games;
	}

	public JSONArray GetCategories(){
		return _categories;
	}

    public void HaikuButtonPressed()
    {
    }

    public void LikeButtonPressed()
    {
        Application.OpenURL(CPConstants.LIKE_URL);
    }

    private void FetchCrossPromoJson(){
		WWW www = new WWW(CPConstants.JSON_URL);
		StartCoroutine(WaitForRequest(www));
	}

	IEnumerator WaitForRequest(WWW www)
	{
		// Suspends until the download finishes, then parses the result.
		yield return www;
		ParseCrossPromoJson (www);
	}

	private void ParseCrossPromoJson(WWW www){

		if (www.error == null){

            // y runs negative downward from the grid's origin, starting below the header; the
            // total starts at the header height so the grid also covers it.
            float yPos = -header.rect.height;

            float totalHeight = header.rect.height;

            string tempStr = jsonText.text;


            JSONNode tempDict = JSON.Parse(www.text);

            Debug.Log("Cross Promo Json Dict: " + (string)tempDict);

            // The root must hold a categories array, and each category needs a name and an items
            // array.
            _categories = (JSONArray)tempDict[CPConstants.KEY_CATEGORIES];

            
            for (int i = 0; i < _categories.Count; i++)
            {

                JSONNode tempNode = _categories[i];
                CreateCategoryCell(tempNode[CPConstants.KEY_NAME], ref yPos, ref totalHeight);

                JSONArray items = (JSONArray)(tempNode[CPConstants.KEY_ITEMS]);

                for (int j = 0; j < items.Count ; j++)
                {
                    CreateGameCell(ref yPos, ref totalHeight, items[j]);
                }

            }

            // Only the height changes; the grid keeps its current width.
            SetSize(grid.transform as RectTransform, new Vector2(
                (grid.transform as RectTransform).sizeDelta.x, totalHeight));

            crossPromoButton.SetActive(true);


		}
		else{
			Debug.Log("Error in Fetching Cross Promo Json:" + www.error);
		}
	}

    private void CreateGameCell(ref float _y, ref float _totalHeight, JSONNode nodeData) {
        GameObject cell = Instantiate((GameObject)Resources.Load("GameCellNew"));
        cell.transform.SetParent(grid.transform);

        // Places the cell by its centre: with _y at -80 and a 100-high cell, the centre goes to
        // -130, _y then drops to -180 plus a tenth-height gap to -190, and the total grows by 110.
        _y = _y - (cell.transform as RectTransform).rect.height / 2;
        cell.transform.localPosition = new Vector3(0, _y, 0);
        (cell.transform as RectTransform).offsetMin = new Vector2(10, (cell.transform as RectTransform).offsetMin.y);
        (cell.transform as RectTransform).offsetMax = new Vector2(-10, (cell.transform as RectTransform).offsetMax.y);

        _y = _y - (cell.transform as RectTransform).rect.height / 2;
        _y = _y - ((cell.transform as RectTransform).rect.height / 10);

        _totalHeight = _totalHeight + (cell.transform as RectTransform).rect.height + ((cell.transform as RectTransform).rect.height / 10);

        cell.GetComponent<ScrollCell>().SetData(nodeData);
        cell.transform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Same layout steps as CreateGameCell, using the TitleCell prefab and showing the category
    /// name in upper case.
    /// </summary>
    private void CreateCategoryCell(string categoryName, ref float _y, ref float _totalHeight) {
        GameObject cell = Instantiate((GameObject)Resources.Load("TitleCell"));
        cell.transform.SetParent(grid.transform);

        _y = _y - (cell.transform as RectTransform).rect.height / 2;
        cell.transform.localPosition = new Vector3(0, _y, 0);
        (cell.transform as RectTransform).offsetMin = new Vector2(10, (cell.transform as RectTransform).offsetMin.y);
        (cell.transform as RectTransform).offsetMax = new Vector2(-10, (cell.transform as RectTransform).offsetMax.y);

        _y = _y - (cell.transform as RectTransform).rect.height / 2;
        _y = _y - ((cell.transform as RectTransform).rect.height / 10);

        _totalHeight = _totalHeight + (cell.transform as RectTransform).rect.height + ((cell.transform as RectTransform).rect.height / 10);

        cell.GetComponent<ScrollCell>().SetTitle(categoryName.ToUpper());

        cell.transform.localScale = new Vector3(1, 1, 1);
    }

    private void SetSize(RectTransform trans, Vector2 newSize)
    {
        // Adds the difference between wanted and current rect size to sizeDelta, which works
        // whatever the anchors: a rect 500 high with 1200 wanted grows sizeDelta.y by 700.
        Vector2 oldSize = trans.rect.size;
        Vector2 deltaSize = newSize - oldSize;
        trans.sizeDelta += deltaSize;
        // Zeroes the left and right offsets so the horizontal edges sit on the anchors.
        trans.offsetMin = new Vector2(0, trans.offsetMin.y);
        trans.offsetMax = new Vector2(0, trans.offsetMax.y);
    }

}
