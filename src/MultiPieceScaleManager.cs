/*
 * Tilts this object 20 degrees on z toward whichever MultiScaleTarget is heavier, or back to level
 * when the weights are equal. Only a level scale leads to the win check, and it sends "won" when
 * both pans are full. CheckIfMove decides which pan, if any, gets a dropped piece.
 */
using UnityEngine;

/***************************
This class handles user interaction and provides the weight algorithm for the multipiecescales.
***************************/

public class MultiPieceScaleManager : MonoBehaviour {
    public MultiScaleTarget leftScale, rightScale;

    void SendWin()
    {
        PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
        fsm.SendEvent("won");
    }

    public void WeightCompare()
    {
		Util.Log ("Weight compare");
        int difference = leftScale.totalWeight() - rightScale.totalWeight();
        // The tilt speeds up as the imbalance grows. A difference of 16 gives 16^0.25 = 2, so 3
        // seconds. A difference of 0 or 1 is raised to 1 by Max, so 6 seconds.
        float timeToRotate = 6 / Mathf.Max(Mathf.Pow(Mathf.Abs(difference), 0.25f), 1);
        Debug.Log("Time to rotate: " + timeToRotate + " difference: " + difference);
        if (difference > 0) {
            iTween.RotateTo(gameObject, iTween.Hash("z", 20, "time", timeToRotate));
        }
        else if (difference < 0) {
            iTween.RotateTo(gameObject, iTween.Hash("z", -20, "time", timeToRotate));
        }
        else {
			CheckIfWin ();
            iTween.RotateTo(gameObject, iTween.Hash("z", 0, "time", timeToRotate));
        }
    }

    void CheckIfWin() {
        if (leftScale.isFullOfPieces() && rightScale.isFullOfPieces()) {
            GetComponent<PlayMakerFSM>().SendEvent("won");
        }
    }

    /// <summary>
    /// Returns what AddPieceToScale gives back, or null when the piece's position is over neither
    /// pan. The left pan is tested first, so it wins if the position is over both.
    /// </summary>
    public MultiScaleTarget CheckIfMove(MultiScalePiece piece)
    {
        Vector3 pos = piece.transform.position;
        Vector2 piecePos2d = new Vector2(pos.x, pos.y);
        MultiScaleTarget target = null;
        if (leftScale.GetComponent<Collider2D>().OverlapPoint(piecePos2d))
        {
            target = leftScale.AddPieceToScale(piece);
        }
        else if (rightScale.GetComponent<Collider2D>().OverlapPoint(piecePos2d))
        {
            target = rightScale.AddPieceToScale(piece);
        }
        return target;
    }
}
