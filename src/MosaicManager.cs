/*
 * Runs a swap puzzle on a grid. Start collects the pieces tagged "Piece", places them cell by
 * cell, records each piece's correct grid cell and scrambles them with random swaps. The first tap
 * selects a piece: it is enlarged, drawn on top and marked by a halo. A tap on a different piece
 * swaps the two positions, clears the selection and checks for a win. The puzzle is won when every
 * piece's position maps back to its recorded cell, and then "won" goes to the PlayMakerFSM.
 */
using UnityEngine;
using System.Linq;

public class MosaicManager : MonoBehaviour
{
    const int kRows = 6;
    const int kColumns = 4;
    GFRectGrid grid;
    GameObject[] allPieces;

    MosaicPiece selectedPiece;
    private Vector3 originalPieceScale;
    private Vector3 scaledUpPieceScale;

    public GameObject selectedHalo;
    public AudioClip swapSound;

    // Use this for initialization
	void Start()
    {
        grid = GameObject.Find("MosaicGrid").GetComponent<GFRectGrid >();
		// Sorting by slotPosition decides which piece LayoutTiles puts in each cell, so the solved
		// picture is the same on every run.
		allPieces = (from item in GameObject.FindGameObjectsWithTag("Piece") orderby item.GetComponent<MosaicPiece>().slotPosition select item).ToArray();
        // SetupPieceScales reads allPieces[0], so this must run after the array is filled, and at
        // least one tagged piece must exist.
        SetupPieceScales();
        LayoutTiles();
        selectedHaloClone = Instantiate(selectedHalo, new Vector3(0, 0, 0), Quaternion.identity);
        selectedHaloClone.transform.parent = transform;
        selectedHaloClone.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

    }

    void SetupPieceScales()
    {
        GameObject piece = allPieces[0];
        originalPieceScale = piece.transform.localScale;
        scaledUpPieceScale = new Vector3(originalPieceScale.x * 1.1f, originalPieceScale.y * 1.1f, 1);
    }

    void LayoutTiles()
    {
        int count = 0;
        for (int i = 0; i < kColumns; ++i)
        {
            for (int j = 0; j < kRows; ++j)
            {
                GameObject child = allPieces[count];
                // Each y value gets six cells along x, starting from the top y of 4. For example,
                // index 7 lands at grid (1, 3). At least 24 pieces are needed, or allPieces[count]
                // runs past the array.
                child.transform.position = grid.GridToWorld(new Vector3(j, (kColumns - i), 0));
                // The cell is stored through WorldToGrid of the placed position, which is the same
                // conversion CheckIfWin applies to current positions.
                child.GetComponent<MosaicPiece>().correctTransformPosition = grid.WorldToGrid(child.transform.position);
                count++;
            }
        }

        // Twelve silent swaps between random pieces. Both draws can pick the same piece, and then
        // that swap changes nothing.
        for (int i = 0; i < 12; ++i)
            Swap(allPieces[Random.Range(0, allPieces.Count())].GetComponent<MosaicPiece>(), allPieces[Random.Range(0, allPieces.Count())].GetComponent<MosaicPiece>(), false);
    }

    /// <summary>
    /// Puts every piece back on its recorded cell, which undoes any swaps.
    /// </summary>
    void SolvePuzzle()
    {
        int count = allPieces.Count();
        for (int i = 0; i < count; ++i)
        {
            GameObject piece = allPieces[i];
            piece.transform.position = grid.GridToWorld(piece.GetComponent<MosaicPiece>().correctTransformPosition);
        }
    }

    void CheckIfWin()
    {
        for (int i = 0; i < allPieces.Count(); i++)
        { 
            GameObject piece = allPieces[i];
            // The check stops at the first piece that is off its cell, so "won" is sent only when
            // all pieces match.
            if (piece.GetComponent<MosaicPiece>().correctTransformPosition != grid.WorldToGrid(piece.transform.position))
            {
                return;
            }
        }
        PlayMakerFSM fsm = gameObject.GetComponent<PlayMakerFSM>();
        fsm.SendEvent("won");
        Debug.Log("Win!");
    }

    /// <summary>
    /// Only world positions are swapped. The allPieces order and each piece's recorded cell stay
    /// fixed, so a win depends on positions alone.
    /// </summary>
    void Swap(MosaicPiece piece1, MosaicPiece piece2, bool playSound)
    {
        Vector3 p1Position = piece1.transform.position;
        piece1.transform.position = piece2.transform.position;
        piece2.transform.position = p1Position;
        if (playSound) Helper.PlayAudioIfSoundOn(swapSound);
    }

    void Swap(MosaicPiece piece1, MosaicPiece piece2)
    {
        Swap(piece1, piece2, true);
    }


    GameObject selectedHaloClone;

    public void MosaicPieceTapped(MosaicPiece piece)
	{
        if (selectedPiece)
        { //If we already have one selected
            if (!selectedPiece.Equals(piece))
            { //And the one we just selected isn't the one
                // Any second, different piece makes a swap and ends the selection. Nothing stays
                // selected for a chain of swaps.
                Swap(selectedPiece, piece);
               
                DeselectSelectedPiece();
                CheckIfWin();
            }
            else
            { //If the player taps on the already selected piece
                DeselectSelectedPiece();
            }
        }
        else
        { //Or we select the piece if there isn't one
            
            selectedPiece = piece;
            piece.gameObject.transform.localScale = scaledUpPieceScale;
            // Sorting order 2 draws the selected piece above the others. DeselectSelectedPiece
            // sets it back to 0.
            selectedPiece.GetComponent<SpriteRenderer>().sortingOrder = 2;
            selectedHaloClone.GetComponent<SpriteRenderer>().enabled = true;
            selectedHaloClone.transform.position = piece.gameObject.transform.position;
        }
	}

    /// <summary>
    /// Needs a selected piece, because selectedPiece is dereferenced with no null check.
    /// </summary>
    void DeselectSelectedPiece()
    {
        selectedPiece.gameObject.transform.localScale = originalPieceScale;
        selectedPiece.GetComponent<SpriteRenderer>().sortingOrder = 0;
        selectedPiece = null;
        selectedHaloClone.GetComponent<SpriteRenderer>().enabled = false;
    }
}
