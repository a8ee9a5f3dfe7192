/*
 * Sends "won" once every child lock pick piece is up, first disabling their colliders so clicks
 * stop; with no children it wins at once.
 */
using UnityEngine;

public class LockPickManager : MonoBehaviour {

  public void CheckIfWin () {
    LockPickPiece[] children = GetComponentsInChildren<LockPickPiece>();
    foreach (var piece in children) {
      if(piece.isCorrectPosition() == false) {
        return;
      }
    }
    foreach (var piece in children) {
      piece.GetComponent<Collider2D>().enabled = false;
    }
    GetComponent<PlayMakerFSM>().SendEvent("won");
    return;
  }
}
