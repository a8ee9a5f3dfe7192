/*
 * Scores a tilt puzzle with red and blue rows of pieces. Each tap re-adds every piece's value for
 * its current state and moves each row's sum marker along a number line. It sends "won" to the
 * PlayMaker FSM when both sums hit their targets. The check also runs once at Start, so a layout
 * that starts solved wins at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class HypercarbiaManager : MonoBehaviour
{

    public List<HypercarbiaPiece> redPieces;
    public List<HypercarbiaPiece> bluePieces;

    public GameObject redSum;
    public GameObject blueSum;

    public GameObject redZero;
    public GameObject blueZero;
    public GameObject redOneUnit;

    private int redValue;
    private int blueValue;

    public int correctRedValue;
    public int correctBlueValue;

    private float oneUnitLength;

    public AudioClip pieceTappedSound;

    // Use this for initialization
    void Start()
    {
        // One unit is the x gap between the red zero marker and the red one-unit marker, and the
        // blue row uses the same scale.
        oneUnitLength = redOneUnit.transform.localPosition.x - redZero.transform.localPosition.x;
        Debug.Log("noted one unit length as: " + oneUnitLength);
        UpdateSums();
    }

    public void PieceTapped(HypercarbiaPiece piece)
    {
        Helper.PlayAudioIfSoundOn(pieceTappedSound);
        UpdateSums();
    }

    private void UpdateSums()
    {
        redValue = 0;
        blueValue = 0;

        foreach (HypercarbiaPiece piece in redPieces)
        {
            redValue += piece.valuesForState[piece.state];
        }

        foreach (HypercarbiaPiece piece in bluePieces)
        {
            blueValue += piece.valuesForState[piece.state];
        }



        MoveSumMarkers();

        CheckIfWin();
    }

    private void MoveSumMarkers()
    {
        // For example, a zero marker at x 1, a unit of 0.5 and a sum of -3 put the marker at -0.5.
        float posX = redZero.transform.localPosition.x + (oneUnitLength * redValue);
        redSum.transform.localPosition = new Vector3(posX, redSum.transform.localPosition.y, redSum.transform.localPosition.z);

        posX = blueZero.transform.localPosition.x + (oneUnitLength * blueValue);
        blueSum.transform.localPosition = new Vector3(posX, blueSum.transform.localPosition.y, blueSum.transform.localPosition.z);
    }

    private void CheckIfWin()
    {
        // Both targets must match at the same time.
        if (redValue == correctRedValue && blueValue == correctBlueValue)
        {
            Debug.Log("Won!");
            GetComponent<PlayMakerFSM>().SendEvent("won");
        }
    }
}
