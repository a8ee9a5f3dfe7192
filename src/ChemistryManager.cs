/*
 * Runs a two-bottle mixing puzzle. CheckIfMove seats dropped bottles in the left slot, then the
 * right slot, and filling the right slot starts Pour. Pour tilts both bottles with iTween and
 * calls PourComplete when the right bottle's tween ends. PourComplete matches the pair against the
 * recipes, puts the result sprite on mixedFlask, and then either sends "won", fades the flask out,
 * or calls CreateFlask. CreateFlask tweens the flask onto the hidden result bottle, and
 * BottleMovedComplete reveals that bottle. isPouring and bottleToTurnOn carry state across these
 * tween callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChemistryManager : MonoBehaviour
{

    /// <summary>
    /// The first six values are ingredients; Blue, Red and Yellow come from ingredient pairs, and
    /// Blue with Yellow gives Green.
    /// </summary>
    public enum BottleType { B42, S, K6, Ti, ZeroP, A, Blue, Yellow, Red, Green };

    private ChemistryBottle leftBottle;
    private ChemistryBottle rightBottle;
    public GameObject leftPosition, rightPosition;

    public ChemistryFlaskTarget flaskTarget;
    public GameObject mixedFlask;
    /// <summary>
    /// Captured in Start so BottleMovedComplete can put the flask back after it has been tweened
    /// onto a result bottle.
    /// </summary>
    private Vector3 mixedFlaskOriginalPos;
    public Sprite blueFlask, redFlask, yellowFlask, brownFlask, greenFlask;

    /// <summary>
    /// Written by CreateFlask and read later by BottleMovedComplete, after the flask's move tween
    /// ends.
    /// </summary>
    ChemistryBottle bottleToTurnOn;

    /// <summary>
    /// True from Pour until PourComplete; while it is set, BottleTargetTapped ignores taps.
    /// </summary>
    private bool isPouring;

    // Use this for initialization
    void Start()
    {
        mixedFlaskOriginalPos = mixedFlask.transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The most recently placed bottle comes off first: right before left, so left is never empty
    /// while right is filled. No bottle comes off while they pour; PourComplete takes both off.
    /// </summary>
    public void BottleTargetTapped()
    {
        if (isPouring)
        {
            return;
        }
        if (rightBottle != null)
        {
            rightBottle.ReturnToOriginalPosition();
            rightBottle = null;
        }
        else if (leftBottle != null)
        {
            leftBottle.ReturnToOriginalPosition();
            leftBottle = null;
        }
        else
        {
            Debug.Log("No Bottles on Target");
        }
    }

    /// <summary>
    /// Returns false if the bottle's centre lies outside the flask target's collider or both slots
    /// are full. Otherwise it claims the first free slot, snaps the bottle there and returns true.
    /// Claiming the right slot also starts the pour.
    /// </summary>
    public bool CheckIfMove(ChemistryBottle bottle)
    {
        Vector3 bottlePos = bottle.transform.position;
        // The 2D overlap test only uses x and y, so the bottle's depth does not matter.
        Vector2 bottlePos2 = new Vector2(bottlePos.x, bottlePos.y);

        if (!flaskTarget.GetComponent<Collider2D>().OverlapPoint(bottlePos2))
        {
            return false;
        }

        GameObject movePosition;
        if (leftBottle == null)
        {
            leftBottle = bottle;
            movePosition = leftPosition;
        }
        else if (rightBottle == null)
        {
            rightBottle = bottle;
            movePosition = rightPosition;
            Pour();
        }
        else
        {
            return false;
        }

        // The two-argument Vector3 constructor sets z to 0, so the bottle is placed at depth 0
        // whatever its previous z.
        bottle.gameObject.transform.position = new Vector3(movePosition.transform.position.x, movePosition.transform.position.y);
        return true;
    }

    void Pour()
    {
        isPouring = true;
        // RotateBy counts in full turns, so 0.5 is half a turn about z. The left bottle turns for
        // 0.5 s. The right one waits 0.5 s and then turns, so they pour one after the other. Only
        // the right tween's completion calls PourComplete.
        iTween.RotateBy(leftBottle.gameObject, iTween.Hash("z", 0.5, "time", 0.5));
        iTween.RotateBy(rightBottle.gameObject, iTween.Hash("z", 0.5, "time", 0.5, "delay", 0.5, "OnComplete", "PourComplete", "OnCompleteTarget", this.gameObject));
    }

    void PourComplete()
    {
        isPouring = false;
        // Collecting both types in a list makes the recipes ignore slot order: Ti on the left with
        // B42 on the right still gives Blue.
        List<BottleType> types = new List<BottleType>();
        types.Add(leftBottle.bottleType);
        types.Add(rightBottle.bottleType);

        // Checks run top to bottom and the first match wins. Two bottles of the same type, such as
        // B42 with B42, match no recipe and fall through to brown.
        if (types.Contains(BottleType.B42) && types.Contains(BottleType.Ti))
        {
            mixedFlask.GetComponent<SpriteRenderer>().sprite = blueFlask;
            CreateFlask(BottleType.Blue);
        }
        else if (types.Contains(BottleType.K6) && types.Contains(BottleType.A))
        {
            Debug.Log("Creating Red");
            mixedFlask.GetComponent<SpriteRenderer>().sprite = redFlask;
            CreateFlask(BottleType.Red);
        }
        else if (types.Contains(BottleType.S) && types.Contains(BottleType.Ti))
        {
            Debug.Log("Creating Yellow");
            mixedFlask.GetComponent<SpriteRenderer>().sprite = yellowFlask;
            CreateFlask(BottleType.Yellow);
        }
        else if (types.Contains(BottleType.Blue) && types.Contains( BottleType.Yellow))
        {
            Debug.Log("Creating Green");
            mixedFlask.GetComponent<SpriteRenderer>().sprite = greenFlask;
            mixedFlask.GetComponent<PlayMakerFSM>().SendEvent("won");
        }
        else
        {
            mixedFlask.GetComponent<SpriteRenderer>().sprite = brownFlask;
            FadeOutMixingFlask();
            Debug.Log("Bad mix");
        }

        // Both bottles go back whatever the outcome, so the next pair starts with empty slots.
        leftBottle.ReturnToOriginalPosition();
        leftBottle = null;
        rightBottle.ReturnToOriginalPosition();
        rightBottle = null;
    }

    void FadeOutMixingFlask()
    {
        // Fades to transparent over one second. The callback then clears the sprite and restores
        // alpha.
        iTween.FadeTo(mixedFlask, iTween.Hash("alpha", 0.0, "time", 1.0, "OnComplete", "MixingFlaskFadedOut", "OnCompleteTarget", this.gameObject));
    }

    void MixingFlaskFadedOut()
    {
        mixedFlask.GetComponent<SpriteRenderer>().sprite = null;
        // A zero-time fade back to full alpha means the next result sprite appears opaque.
        iTween.FadeTo(mixedFlask, iTween.Hash("alpha", 1.0, "time", 0.0));
    }

    /// <summary>
    /// Looks among child bottles for the one of this type. If that bottle is already visible, the
    /// flask just fades out. Otherwise the flask tweens to it over 1.5 s. If no child has this
    /// type, nothing moves and the coloured sprite stays on the flask.
    /// </summary>
    void CreateFlask(BottleType bottleType)
    {
        ChemistryBottle[] bottles = GetComponentsInChildren<ChemistryBottle>();
        foreach (ChemistryBottle bottle in bottles)
        {
            if (bottleType.Equals(bottle.bottleType))
            {
                if (bottle.GetComponent<Renderer>().enabled)
                {
                    Debug.Log("Already created this bottle");
                    FadeOutMixingFlask();
                }
                else
                {
                    iTween.MoveTo(mixedFlask, iTween.Hash("position", bottle.transform.position, "onCompleteTarget", this.gameObject, "onComplete", "BottleMovedComplete", "time", 1.5));
                    Debug.Log("Enable bottletype : " + bottle.bottleType);
                    bottleToTurnOn = bottle;
                }
            }
        }
    }

    /// <summary>
    /// Making the renderer and collider visible turns the result bottle into a usable ingredient.
    /// The flask then returns to its start position with no sprite.
    /// </summary>
    void BottleMovedComplete()
    {
        bottleToTurnOn.GetComponent<Renderer>().enabled = true;
        bottleToTurnOn.GetComponent<Collider2D>().enabled = true;
        mixedFlask.transform.localPosition = mixedFlaskOriginalPos;
        mixedFlask.GetComponent<SpriteRenderer>().sprite = null;
    }
}
