/*
 * Runs a gear puzzle in which pieces dropped onto bolts may pass rotation outward from a fixed
 * source bolt. Start activates the source piece's state machine, marks the source as rotating and
 * gives every bolt the full bolt list as its neighbors. CheckIfMove assigns a dropped piece to a
 * free bolt under it, then RecalculateRotation clears rotation on every bolt except the source and
 * lets the source spread rotation again. A sound plays if more bolts rotate than before. The
 * puzzle is won once lastBolt is rotating.
 */
using UnityEngine;

public class PortholeManager : MonoBehaviour
{
    public enum GearType { Large, Small };

    public PortholeBolt[] allBolts;

    public PortholeBolt sourceBolt;

    public PortholeBolt lastBolt;

    public AudioClip rotatingSound;

    void Start()
    {
        //Initialize source bolt to rotate things
        sourceBolt.currentPiece.GetComponent<PlayMakerFSM>().SendEvent("activate");
        sourceBolt.isRotating = true;
        foreach (PortholeBolt bolt in allBolts)
        {
            // Every bolt's neighbors array is allBolts itself, including that bolt, so each bolt's
            // distanceToNeighbors must follow allBolts order.
            bolt.neighbors = allBolts;
        }
    }

    public void CheckIfWin()
    {
        Debug.Log("Checking if win");
        if (lastBolt.isRotating)
        {
            GetComponent<PlayMakerFSM>().SendEvent("won");
            Debug.Log("Won!");
        }
    }

    private void SendWin()
    {
        PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
        fsm.SendEvent("won");
    }

    // Return what bolt the piece is trying to move to, or null if it cannot move to a bolt
    public PortholeBolt CheckIfMove(PortholePiece piece)
    {
        Debug.Log("Check if move");
        for (int i = 0; i < allBolts.Length; i++)
        {
            PortholeBolt ph = allBolts[i];
            Vector3 piecePos = piece.transform.position;
            Vector2 worldPos = new Vector2(piecePos.x, piecePos.y);
            if (ph.GetComponent<Collider2D>().OverlapPoint(worldPos))
            {
                Debug.Log("Trying to move piece to bolt " + ph.name);
                // An occupied bolt rejects the piece and returns null without checking any further
                // bolts.
                if (ph.currentPiece == null)
                {
                    //move to a good bolt, move current piece there
                    ph.currentPiece = piece;
                    RecalculateRotation();
                    return ph;
                }
                //return the piece where it came from because it's not a good bolt
                return null;
            }
        }
        return null;
    }

    private int NumberOfRotatingPieces()
    {
        int ct = 0;
        foreach (PortholeBolt bolt in allBolts)
        {
            if (bolt.isRotating)
            {
                ct++;
            }
        }

        return ct;
    }

    public void RecalculateRotation()
    {
        Debug.Log("Setting all rotations to false");

        // The count includes the source bolt. For example, 2 rotating before and 3 after plays the
        // sound, while 3 and 3 stays silent.
        int oldNumOfRotatingPieces = NumberOfRotatingPieces();
        
        foreach (PortholeBolt bolt in allBolts)
        {
            // The source is excluded, so it stays rotating and can start the spread through
            // CheckRotation.
            if(!bolt.Equals(sourceBolt))
            {
                bolt.isRotating = false;
                if(bolt.currentPiece != null)
                {
                    bolt.currentPiece.GetComponent<PlayMakerFSM>().SendEvent("deactivate");
                }
            }
        }

        sourceBolt.CheckRotation();

        int newNumOfRotatingPieces = NumberOfRotatingPieces();

        
        if(newNumOfRotatingPieces > oldNumOfRotatingPieces)
        {
            Helper.PlayAudioIfSoundOn(rotatingSound);
        }
        
        // The win check runs after every recalculation, so "won" is sent again on each later
        // successful move while lastBolt rotates.
        CheckIfWin();
    }
}
