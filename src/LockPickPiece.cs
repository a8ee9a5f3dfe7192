/*
 * Clicking a pin slides the shared lock pick under it, and when it arrives the pin and its linked
 * pin flip between their up and down markers. The pick then returns after a delay and the manager
 * checks for a win. Up counts as correct.
 */
using UnityEngine;

public class LockPickPiece : MonoBehaviour {

  public LockPickPiece linkedPiece;
  public GameObject upPosition, downPosition;
  public bool startingPositionIsUp;
  public GameObject lockPick;
  Vector3 originalLockPickPosition;
  /// <summary>
  /// Holds the logical state read by isCorrectPosition, apart from where the pin is drawn.
  /// </summary>
  bool currentPositionIsUp;
  public LockPickManager manager;

  // Use this for initialization
  void Start () {
    currentPositionIsUp = startingPositionIsUp;
    originalLockPickPosition = lockPick.transform.localPosition;
  }

  void OnMouseDown () {
    MoveLockPick ();
  }

  void MoveLockPick () {
    // Only the pick's x changes, to this pin's x.
    iTween.MoveTo(lockPick, iTween.Hash("position",new Vector3(transform.position.x, lockPick.transform.position.y, lockPick.transform.position.z),"time",.2f,"onComplete","LockPickMoved", "onCompleteTarget", gameObject));
  }

  void LockPickMoved () {
    // The 0.8 second delay equals the pin move time in TogglePosition.
    iTween.MoveTo(lockPick, iTween.Hash("position", originalLockPickPosition, "islocal", true, "time", .2f, "delay", .8f));
    TogglePosition();
    // The linked pin flips without following its own link, so links never chain.
    if(linkedPiece) linkedPiece.TogglePosition();
    // The check runs while the pins are still moving, since it reads only their stored states.
    manager.CheckIfWin();
  }

  public bool isCorrectPosition () {
    return currentPositionIsUp;
  }

  public void TogglePosition () {
    currentPositionIsUp = !currentPositionIsUp;
    Debug.Log("Current position is " + currentPositionIsUp);
    GameObject position;
    if(currentPositionIsUp) {
      position = upPosition;
    }
    else {
      position = downPosition;
    }
    // Only y changes, toward the chosen marker's height.
    iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3(transform.position.x, position.transform.position.y, transform.position.z),"time",.8f));
  }


}
