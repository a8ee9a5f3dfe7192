/*
 * Passes a click on this collider to the manager as a left or right tap.
 */
using UnityEngine;

public class LeftRightWheelPiece : MonoBehaviour {
  public LeftRightWheelCombinationManager manager;
  public bool isLeft;

  void OnMouseDown() {
    manager.PieceTapped(isLeft);
  }
}
