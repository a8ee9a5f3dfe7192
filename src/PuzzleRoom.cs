using UnityEngine;

/// <summary>
/// On the room object that holds a puzzle whose win calls SendMessageUpwards("PuzzleComplete")
/// (the mannequin, peg solitaire). Sends "won" to the room's FSM.
/// </summary>
public class PuzzleRoom : MonoBehaviour
{
    public void PuzzleComplete()
    {
        GetComponent<PlayMakerFSM>().SendEvent("won");
    }
}
