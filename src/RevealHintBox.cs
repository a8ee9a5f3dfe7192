/*
 * One hint box in the hint panel. HintManager calls SetupRevealHintBox to store which hint line
 * the box stands for and to show its cost. A press goes back to HintManager.TryRevealHintPressed,
 * which may call PlayAnimation and later ShowHint to swap in the opened sprite and text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RevealHintBox : MonoBehaviour
{
    HintManager hintManager;
    int majorHintID;
    int minorHintID;
    bool hintSetup;
    string hint;

    public TextMeshProUGUI hintText;
    public TextMeshProUGUI hintCostText;
    public TextMeshProUGUI hintCostShadow;
    public TextMeshProUGUI hintCostTextRight;
    public TextMeshProUGUI hintCostShadowRight;
    public Transform MoteTransformToFlyTo;
    public TextMeshProUGUI revealedHintText;
    public Sprite openedHintSprite;
    public Image imageComponent;


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetupRevealHintBox(HintManager mgr, int majorID, int minorID, string hintText, int hintCost)
    {
        majorHintID = majorID;
        minorHintID = minorID;
        hint = hintText;
        hintManager = mgr;
        hintCostText.text = hintCost.ToString();
        hintCostShadow.text = hintCost.ToString();
        hintCostTextRight.text = hintCost.ToString();
        hintCostShadowRight.text = hintCost.ToString();
        revealedHintText.gameObject.SetActive(false);
        hintSetup = true;
    }

    public void PlayAnimation()
    {
        var fsm = gameObject.GetComponent<PlayMakerFSM>();
        fsm.SendEvent("activate");
    }


    public void HintPressed()
    {
        // HintManager enables this collider only on the locked box while the panel is shown, and
        // ShowHint disables it, so any other press is ignored.
        if (GetComponent<BoxCollider2D>().isActiveAndEnabled)
        {
            Debug.Log(" Hint ID " + majorHintID + " bool " + hintSetup + " mgr " + hintManager);
            // A box that has not been set up only logs.
            if (hintSetup)
            {
                hintManager.TryRevealHintPressed(this, majorHintID, minorHintID);
            }
            else
            {
                Debug.Log("Need to setup the hint");
            }
        }
    }

    public void ShowHint()
    {
        // The placeholder is blanked and the cost labels are hidden, while the text shown is the
        // one stored during setup.
        hintText.text = "";
        revealedHintText.gameObject.SetActive(true);
        revealedHintText.text = hint;
        hintCostShadow.enabled = false;
        hintCostShadowRight.enabled = false;
        hintCostText.enabled = false;
        hintCostTextRight.enabled = false;
        imageComponent.sprite = openedHintSprite;
        // A revealed box takes no more presses.
        GetComponent<Collider2D>().enabled = false;
    }
}
