using UnityEngine;
using System.Linq;
using InputEventNS;

/// <summary>
/// Plates and targets are gathered from children at Start. Only those take part in drops and in the
/// win check.
/// </summary>
public class NamePlateManager : MonoBehaviour
{
    // Tag of NamePlateTarget if it already has something on it, since that means it's no longer valid
    public static string kNamePlateOnTarget = "2";

    // Tag of NamePlateTarget if it has nothing on it
    public static string kNamePlateOffTarget = "1";

    /// <summary>
    /// Targets are retagged at runtime, so both tag values must exist as tags in the project.
    /// </summary>
    private NamePlateTarget[] nameTargets;
    private NamePlate[] namePieces;

    // Use this for initialization
    void Start()
    {
        RefreshPieces();
    }

    private void RefreshPieces()
    {
        //refresh name pieces
        namePieces = GetComponentsInChildren<NamePlate>();
        nameTargets = GetComponentsInChildren<NamePlateTarget>();
    }

    public virtual void CheckIfWin()
    {
        //other plate exists, check if plate is in the right place
        foreach (NamePlate plate in namePieces)
        {
            Debug.Log("Checking plate: " + plate.name + " length: " + plate.correctTargets.Length + " plate isCorrect: " + plate.isCorrectPosition);
            //if plate is not supposed to have a target (for example, a title), skip it
            if (plate.correctTargets != null && plate.correctTargets.Length != 0)
            {
                if (!plate.isCorrectPosition)
                {
                    Debug.Log("Plate is not in right position: " + plate.name);
                    return;
                }
            }

        }

        //Anything after this means WON!!!

        //Disable colliders
        Collider2D[] colliders = GetComponentsInChildren<Collider2D>();
        // Turning off every child collider means no later touch can hit a piece, which freezes the
        // board once it is won.
        foreach (Collider2D collider in colliders)
        {
            collider.enabled = false;
        }

        SendWin();

        return;
    }

    private void SendWin()
    {
        PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
        // The FSM on this object needs a "won" event.
        fsm.SendEvent("won");
    }

    public virtual GameObject CheckIfMove(NamePlate piece)
    {
        Debug.Log("Check if move");
        foreach (NamePlateTarget target in nameTargets)
        {
            Vector3 piecePos = piece.transform.position;
            Vector2 worldPos = new Vector2(piecePos.x, piecePos.y);
            if (target.GetComponent<Collider2D>().OverlapPoint(worldPos))
            {
                Debug.Log("Trying to move piece to tower " + target.name);
                // The first overlapping target decides. If it is occupied the plate goes back,
                // even if another free target also overlaps.
                if (!target.tag.Equals(kNamePlateOnTarget))
                {
                    //move to a good target, move the tower
                    return target.gameObject;
                }
                //return the piece where it came from
                return null;
            }
        }
        //return piece to where it came from
        return null;
    }

    private void MoveAllCorrect()
    {
        foreach (NamePlate plate in namePieces)
        {
            if (plate.spriteWhenDragging != null)
            {
                plate.gameObject.GetComponent<SpriteRenderer>().sprite = plate.spriteWhenDragging;
            }

            if (plate.correctTargets != null)
            {
                plate.transform.position = plate.correctTargets[0].gameObject.transform.position;
                if (!plate.scaleWhenOnTarget.Equals(Vector3.zero))
                {
                    plate.transform.localScale = plate.scaleWhenOnTarget;
                }
            }

        }
    }
}
