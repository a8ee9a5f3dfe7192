/*
 * Runs a river-crossing puzzle from the raft object, which moves between the Titanic and lifeboat
 * positions. Taps forwarded by pieces reach PieceTapped, which moves a piece between its bank and
 * the raft, refreshes the move button and tests for a win. MoveRaft needs Alice aboard and tweens
 * the raft across. RaftMoved then checks the two forbidden pairs and resets the puzzle on a loss.
 * raftIsMoving blocks taps during the tween, and piecesOnRaft must stay in step with each piece's
 * location field.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrossingTheRiverManager : MonoBehaviour
{

    public enum PieceType { Alice, Hiro, Dog, Supplies };
    public enum CrossingLocation { Titanic, Raft, Lifeboat };

    /// <summary>
    /// The code only assigns Titanic or Lifeboat here. It decides which bank a piece steps off to
    /// and which move button is offered.
    /// </summary>
    public CrossingLocation raftLocation;
    private int itemsOnRaft = 0;
    private const int maxPiecesOnRaft = 2;
    /// <summary>
    /// Counted against maxPiecesOnRaft, so at most two pieces board; Alice must be one of them
    /// before the raft can move.
    /// </summary>
    private List<CrossingTheRiverPiece> piecesOnRaft = new List<CrossingTheRiverPiece>();

    public GameObject toTitanicButton;
    public GameObject toLifeboatButton;

    public GameObject raftTitanicPosition;
    public GameObject raftLifeboatPosition;

    public CrossingTheRiverPiece alice;
    public CrossingTheRiverPiece hiro;
    public CrossingTheRiverPiece dog;
    public CrossingTheRiverPiece supplies;

    private List<CrossingTheRiverPiece> allPieces;

    public GameObject lifeboatParent;
    private bool raftIsMoving = false;
    private Vector3 onRaftScale = new Vector3(0.7f, 0.7f, 0.7f);
    private Vector3 onLifeboatScale = new Vector3(0.7f, 0.7f, 0.7f);

    // Use this for initialization
    void Start()
    {
        // Built in Start from the inspector references; ResetPuzzle walks it.
        allPieces = new List<CrossingTheRiverPiece>() { alice, hiro, dog, supplies };
    }

    public void PieceTapped(CrossingTheRiverPiece piece)
    {
        if (raftIsMoving)
        {
            return;
        }

        // A piece on the raft steps off onto the bank where the raft currently is. A piece on
        // either bank tries to board.
        switch (piece.location)
        {
            case CrossingTheRiverManager.CrossingLocation.Raft:
                piecesOnRaft.Remove(piece);

                if (raftLocation.Equals(CrossingLocation.Titanic))
                {
                    piece.location = CrossingLocation.Titanic;
                    piece.transform.position = piece.onTitanicLocation.transform.position;
                    piece.GetComponent<SpriteRenderer>().sprite = piece.originalSprite;
                    // Leaving on the Titanic side restores a fixed scale of 1, not the captured
                    // originalScale, and reparents the piece to its original parent.
                    piece.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    piece.gameObject.transform.parent = piece.originalParent;
                }
                else
                {
                    piece.location = CrossingLocation.Lifeboat;
                    piece.transform.position = piece.onLifeBoatLocation.transform.position;
                    piece.GetComponent<SpriteRenderer>().sprite = piece.onLifeboatSprite;
                    piece.transform.localScale = onLifeboatScale;
                    // Parented under lifeboatParent, so the piece stays with the lifeboat object.
                    piece.gameObject.transform.parent = lifeboatParent.transform;
                }

                break;
            case CrossingLocation.Lifeboat:
                TryAddPieceToRaft(piece);
                break;
            case CrossingLocation.Titanic:
                TryAddPieceToRaft(piece);
                break;
        }

        ShowButtons();
        CheckIfWin();
    }

    /// <summary>
    /// A loss is two pieces sharing a location without Alice, and the Raft counts as a location.
    /// For example, if Alice ferries Hiro across, Dog and Supplies stay on the Titanic without her,
    /// so the Dog-Supplies dialogue plays and the puzzle resets. The early return means only one
    /// dialogue is shown.
    /// </summary>
    void CheckIfLoss()
    {
        if (hiro.location.Equals(dog.location))
        {
            if (!alice.location.Equals(hiro.location))
            {
                Helper.TriggerDialogue("crossingRiverHiroDog");
                ResetPuzzle();
                return;
            }
        }

        if (dog.location.Equals(supplies.location))
        {
            if (!alice.location.Equals(dog.location))
            {
                Helper.TriggerDialogue("crossingRiverDogSupplies");
                ResetPuzzle();
                return;
            }
        }
    }

    /// <summary>
    /// Puts every piece back on the Titanic and empties the raft. The raft is snapped back without
    /// a tween. RaftMoved calls ShowButtons after this, which hides both buttons because the raft
    /// is now empty.
    /// </summary>
    void ResetPuzzle()
    {
        foreach (CrossingTheRiverPiece piece in allPieces)
        {
            piece.ResetPosition();
            piece.location = CrossingLocation.Titanic;
        }

        piecesOnRaft.RemoveRange(0, piecesOnRaft.Count);

        gameObject.transform.position = raftTitanicPosition.transform.position;
        raftLocation = CrossingLocation.Titanic;
    }

    void CheckIfWin()
    {
        // Pieces still on the raft do not count; all four must have stepped off at the lifeboat.
        if (alice.location.Equals(CrossingLocation.Lifeboat) && hiro.location.Equals(CrossingLocation.Lifeboat) &&
            dog.location.Equals(CrossingLocation.Lifeboat) && supplies.location.Equals(CrossingLocation.Lifeboat))
        {
            Debug.Log("Win!");
            GetComponent<PlayMakerFSM>().SendEvent("won");
        }
    }

    /// <summary>
    /// A piece boards only when the raft is at its bank. A full raft shows a localized top-bar
    /// message, and a raft on the far bank only logs.
    /// </summary>
    void TryAddPieceToRaft(CrossingTheRiverPiece piece)
    {
        if (raftLocation.Equals(piece.location))
        {
            if( piecesOnRaft.Count >= maxPiecesOnRaft)
            {
                Helper.LocalizeKeyToTopBar("TITANIC_RAFT_MAX_TWO");
                return;
            }

            piece.location = CrossingLocation.Raft;
            piece.gameObject.transform.parent = this.transform;
            // Swaps any lifeboat sprite back to the original one while the piece is aboard.
            piece.GetComponent<SpriteRenderer>().sprite = piece.originalSprite;
            piecesOnRaft.Add(piece);
            piece.transform.position = piece.onRaftLocation.transform.position;
            piece.transform.localScale = onRaftScale;
        }
        else
        {
            Debug.Log("The raft is on the other side");
        }
    }

    public void MoveRaft()
    {
        if (!alice.location.Equals(CrossingLocation.Raft))
        {
            Helper.LocalizeKeyToTopBar("CROSSING_RIVER_ALICE_ON_RAFT");
            return;
        }

        GameObject moveTo;
        // raftLocation flips before the tween starts. raftIsMoving keeps taps out until RaftMoved
        // runs 1.5 s later.
        if (raftLocation.Equals(CrossingLocation.Titanic))
        {
            moveTo = raftLifeboatPosition;
            raftLocation = CrossingLocation.Lifeboat;
        }
        else
        {
            moveTo = raftTitanicPosition;
            raftLocation = CrossingLocation.Titanic;
        }

        Debug.Log("Move raft to: " + moveTo.name);
        raftIsMoving = true;
        iTween.MoveTo(this.gameObject, iTween.Hash("position", moveTo.transform.position, "onCompleteTarget", this.gameObject, "onComplete", "RaftMoved", "time", 1.5));
    }

    void RaftMoved()
    {
        raftIsMoving = false;
        CheckIfLoss();
        ShowButtons();
    }

    /// <summary>
    /// Both buttons are hidden first. Then only the button for the opposite bank is shown, and only
    /// while something is aboard.
    /// </summary>
    void ShowButtons()
    {
        toTitanicButton.GetComponent<Renderer>().enabled = false;
        toTitanicButton.GetComponent<Collider2D>().enabled = false;
        toLifeboatButton.GetComponent<Renderer>().enabled = false;
        toLifeboatButton.GetComponent<Collider2D>().enabled = false;

        if (piecesOnRaft.Count > 0)
        {
            if (raftLocation.Equals(CrossingLocation.Titanic))
            {
                toLifeboatButton.GetComponent<Renderer>().enabled = true;
                toLifeboatButton.GetComponent<Collider2D>().enabled = true;
            }
            else
            {
                toTitanicButton.GetComponent<Renderer>().enabled = true;
                toTitanicButton.GetComponent<Collider2D>().enabled = true;
            }
        }
    }
}
