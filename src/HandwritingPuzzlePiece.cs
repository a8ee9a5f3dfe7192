/*
 * One tappable handwriting piece that forwards clicks to its manager and drives its own underline
 * and match indicator.
 */
using UnityEngine;

public class HandwritingPuzzlePiece : MonoBehaviour
{
    public int pieceID;
    public GameObject correctMatchIndicator;
    public GameObject underline;
    private bool _underlineVisible;
    private bool _matched;
    public bool alwaysCorrect;
    public bool leftColumn;
    public HandwritingPuzzleManager manager;

    void OnMouseDown()
    {
        manager.PieceTapped(this);
    }

    public bool matched
    {
        get { return _matched; }
        set
        {
            _matched = value;
            // Matching is one-way: the collider is turned off so the piece can't be tapped again,
            // and the underline flashes for 0.5 s. Setting the value to false only stores the
            // flag.
            if (value == true)
            {
                underlineVisible = true;
                correctMatchIndicator.SetActive(true);
                GetComponent<Collider2D>().enabled = false;
                Invoke("HideUnderline", 0.5f);
            }
        }
    }

    public void IncorrectSelection()
    {
        // Sets the underline object directly, so underlineVisible keeps its old value until
        // HideUnderline clears it 0.5 s later.
        underline.SetActive(true);
        Invoke("HideUnderline", 0.5f);
    }

    void HideUnderline()
    {
        underlineVisible = false;
    }

    public bool underlineVisible
    {
        get { return _underlineVisible; }
        set
        {
            _underlineVisible = value;
            if (value == true)
            {
                underline.SetActive(true);
            }
            else
            {
                underline.SetActive(false);
            }
        }
    }
}
