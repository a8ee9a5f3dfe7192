/*
 * Coordinates a five-plate Tower of Hanoi drag puzzle. A dropped HanoiPiece calls
 * CheckIfMoveToTower, which finds the tower whose 2D collider contains the piece's position and
 * asks that tower to accept it. A successful move plays a sound and checks whether tower3 is full,
 * and if so sends "won" to this object's PlayMaker FSM. The starting stack on tower1 is filled
 * lazily on the first drop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HanoiManager : MonoBehaviour
{
    private Stack hanoiPlates;
    private Vector3 originalPosition;
    private bool isTouched = false;

    public GameObject tower1;
    public GameObject tower2;
    public GameObject tower3;

    public AudioClip pieceMovedSound;

    GameObject[] towers;

    GameObject[] tower1pieces;
    GameObject[] tower2pieces;
    GameObject[] tower3pieces;

    private bool hasSetUpTower1;


    // Use this for initialization
    void Start()
    {
        towers = new GameObject[] { tower1, tower2, tower3 };
    }

    /// <summary>
    /// Pushes the largest plate first, so hanoi1 ends up on top of the stack. Running this on the
    /// first drop rather than in Start means each HanoiTower.Start, which creates a fresh stack,
    /// has already run.
    /// </summary>
    private void SetUpTower1()
    {
        tower1.GetComponent<HanoiTower>().pieces.Push(GameObject.Find("hanoi5").GetComponent<HanoiPiece>());
        tower1.GetComponent<HanoiTower>().pieces.Push(GameObject.Find("hanoi4").GetComponent<HanoiPiece>());
        tower1.GetComponent<HanoiTower>().pieces.Push(GameObject.Find("hanoi3").GetComponent<HanoiPiece>());
        tower1.GetComponent<HanoiTower>().pieces.Push(GameObject.Find("hanoi2").GetComponent<HanoiPiece>());
        tower1.GetComponent<HanoiTower>().pieces.Push(GameObject.Find("hanoi1").GetComponent<HanoiPiece>());

        hasSetUpTower1 = true;
    }

    public bool CheckIfMoveToTower(HanoiPiece piece)
    {
        if (!hasSetUpTower1)
        {
            SetUpTower1();
        }

        // Only the piece's x and y are tested, and the first tower that contains the piece decides
        // the result even if that tower refuses the move.
        for (int i = 0; i < towers.Length; ++i)
        {
            GameObject tower = towers[i];
            Vector3 pieceWorldPos = piece.transform.position;
            Vector2 pieceWorldPos2d = new Vector2(pieceWorldPos.x, pieceWorldPos.y);
            if (tower.GetComponent<Collider2D>().OverlapPoint(pieceWorldPos2d))
            {
                Debug.Log("Trying to move piece to tower " + tower.name);
                HanoiTower towerComponent = tower.GetComponent<HanoiTower>();
                bool success = towerComponent.TryMovePieceToTower(piece);
                if (success)
                {
                    Helper.PlayAudioIfSoundOn(pieceMovedSound);
                    CheckIfWin();
                }
                return success;
            }
            else
            {
                Debug.Log("No hit tower " + i);
            }
        }

        // The piece was dropped outside every tower, so the caller puts it back.
        return false;
    }

    private void CheckIfWin()
    {
        if (tower3.GetComponent<HanoiTower>().CheckIfWin())
        {
            PlayMakerFSM fsm = gameObject.GetComponent<PlayMakerFSM>();
            fsm.SendEvent("won");
            Debug.Log("won!");
        }
    }
}
