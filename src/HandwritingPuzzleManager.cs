/*
 * Pairs handwriting pieces across two columns. Pieces report taps here, and the manager tracks one
 * selected piece and decides whether a second tap switches the selection, cancels it, makes a
 * match or is rejected. Each match lights the next progress indicator and checks for a win. The
 * win is sent as "won" to this object's PlayMaker FSM once every piece is matched or flagged
 * alwaysCorrect.
 */
using System;
using UnityEngine;

public class HandwritingPuzzleManager : MonoBehaviour
{
    private HandwritingPuzzlePiece[] pieces;
    private HandwritingPuzzlePiece selectedPiece;

    public AudioClip matchSound;

    private HandwritingPuzzlePiece matchingPiece1;
    private HandwritingPuzzlePiece matchingPiece2;

    /// <summary>
    /// Counts matches so far and is also the index of the next progress indicator to light, so the
    /// array needs one entry per pair; after three matches, indicators 0 to 2 are on.
    /// </summary>
    private int numCorrect;

    public GameObject[] progressIndicators;

    // Use this for initialization
    void Start()
    {
        // The pieces are collected once, so pieces added as children later are never checked for
        // the win.
        pieces = GetComponentsInChildren<HandwritingPuzzlePiece>();
    }

    private void CheckIfWin()
    {
        foreach (HandwritingPuzzlePiece piece in pieces)
        {
            // Stops at the first piece that is still open; alwaysCorrect pieces never need a
            // partner.
            if (!piece.matched && !piece.alwaysCorrect)
            {
                Debug.Log("No match for piece: " + piece.name);
                return;
            }
        }

        Debug.Log("Won Handwriting");
        GetComponent<PlayMakerFSM>().SendEvent("won");
    }

    private void Match(HandwritingPuzzlePiece piece1, HandwritingPuzzlePiece piece2)
    {
        Helper.PlayAudioIfSoundOn(matchSound);
        piece1.matched = true;
        piece2.matched = true;
        progressIndicators[numCorrect].SetActive(true);
        numCorrect++; // arrays are 0-based so num numCorrect will match addition ends up being 1 number higher than our index 
        CheckIfWin();
    }

    public void PieceTapped(HandwritingPuzzlePiece piece)
    {
        // Unity's bool conversion treats a destroyed piece the same as null here.
        if (selectedPiece)
        {
            if (!selectedPiece.Equals(piece))
            {
                // A second tap in the same column only moves the selection.
                if (selectedPiece.leftColumn == piece.leftColumn)
                {
                    // swap selection
                    DeselectSelectedPiece(true);
                    SelectPiece(piece);
                }
                // if id matches and they are on different sides
                else if (selectedPiece.pieceID == piece.pieceID && !piece.alwaysCorrect && !selectedPiece.alwaysCorrect)
                {
                    Debug.Log("Handwriting match");
                    Match(piece, selectedPiece);
                    // The underline is left on, because the matched setter shows it and hides it
                    // itself after half a second.
                    DeselectSelectedPiece(false);
                }
                else
                {
                    piece.IncorrectSelection();
                    selectedPiece.IncorrectSelection();
                    // Passing false keeps both underlines up, so the half-second flash from
                    // IncorrectSelection stays visible.
                    DeselectSelectedPiece(false);
                    Debug.Log("Not a match!");
                }
            }
            else
            {
                // tapped same piece twice, deselect
                DeselectSelectedPiece(true);
            }
        }
        else
        {
            SelectPiece(piece);
        }
    }

    private void SelectPiece(HandwritingPuzzlePiece piece)
    {
        selectedPiece = piece;
        piece.underlineVisible = true;
    }


    /// <summary>
    /// Requires a current selection; every caller reaches this only while selectedPiece is set.
    /// </summary>
    private void DeselectSelectedPiece(bool hideUnderline)
    {
        if (hideUnderline)
        {
            selectedPiece.underlineVisible = false;
        }
        selectedPiece = null;
    }
}
