/*
 * Keeps the child lantern targets in a 12 by 8 grid indexed by each target's xPos and yPos, and
 * tracks which ones hold a piece. Pieces call CheckIfMove when dropped and RemovePieceAtTarget
 * when picked up. Each such change hides every target's sprite, then lights the unbroken row and
 * column runs through each occupied target, then checks for a win. When every target is lit it
 * sends "won" to its PlayMaker FSM.
 */
using System.Collections.Generic;
using UnityEngine;

public class LanternManager : MonoBehaviour {
  List<LanternTarget> allTargets;
  LanternTarget[,] matrix = new LanternTarget[12,8];

  // Use this for initialization
  void Start () {
    allTargets = new List<LanternTarget> (GetComponentsInChildren<LanternTarget>());
    foreach (var t in allTargets) {
      // xPos must be 0 to 11 and yPos 0 to 7 or this throws; two targets on one cell leave only
      // the later in the grid.
      matrix[t.xPos, t.yPos] = t;
      Debug.Log("Adding : " + t.name + " to [" + t.xPos + "," + t.yPos + "]");
    }
    Debug.Log("Matrix length: " + matrix.GetLength(0) + " , " + matrix.GetLength(1));
  }

  public LanternTarget CheckIfMove(LanternPiece piece) {
    Debug.Log("Check if move");
    foreach (var target in allTargets) {
      Vector3 pos = piece.transform.position;
      Vector2 pos2d = new Vector2(pos.x, pos.y);
      if (target.GetComponent<Collider2D>().OverlapPoint(pos2d)) {
        Debug.Log("Trying to move piece to tower " + target.name);
        // The first target under the piece decides; if it is taken the result is null and the
        // piece goes back.
        if (target.isOccupied) return null;
        target.isOccupied = true;
        HighlightAllRowsAndColumns();
        return target;
      }
    }
    return null;
  }

  public void RemovePieceAtTarget(LanternTarget target) {
    Debug.Log("Remove piece at target");
    target.isOccupied = false;
    HighlightAllRowsAndColumns();
  }

  void HighlightAllRowsAndColumns() {
    foreach (var t in allTargets) {
      // Hiding everything first makes the lit set depend only on the current occupants.
      t.GetComponent<SpriteRenderer>().enabled = false;
    }
    foreach (var t in allTargets) {
      if (t.isOccupied) HighlightForTarget(t);
    }
    CheckIfWin();
  }

  void CheckIfWin() {
    foreach (var t in allTargets) {
      bool visible = t.GetComponent<SpriteRenderer>().enabled;
      if (visible == false) return;
    }
    Debug.Log("Won!");
    GetComponent<PlayMakerFSM>().SendEvent("won");
  }

  void HighlightForTarget(LanternTarget target) {
    // Walks right from the target's own cell and stops at the first empty cell, so light never
    // crosses a gap: from (3,2) with (4,2) and (5,2) filled and (6,2) empty, cells 3 to 5 light.
    for (int i = target.xPos; i < matrix.GetLength(0); i++) {
      LanternTarget t = matrix[i, target.yPos];
      if (t != null) {
        t.GetComponent<SpriteRenderer>().enabled = true;
      }
      else {
        break;
      }
    }
    for (int i = target.xPos; i >= 0; i--) {
      LanternTarget t = matrix[i, target.yPos];
      if (t != null) {
        t.GetComponent<SpriteRenderer>().enabled = true;
      }
      else {
        break;
      }
    }
    for (int i = target.yPos; i < matrix.GetLength(1); i++) {
      LanternTarget t = matrix[target.xPos, i];
      if (t != null) {
        t.GetComponent<SpriteRenderer>().enabled = true;
      }
      else {
        break;
      }
    }
    for (int i = target.yPos; i >= 0; i--) {
      LanternTarget t = matrix[target.xPos, i];
      if (t != null) {
        t.GetComponent<SpriteRenderer>().enabled = true;
      }
      else {
        break;
      }
    }
  }
}
