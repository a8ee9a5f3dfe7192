/*
 * Makes a sprite draggable by touch or mouse and places it on lantern targets through the manager.
 * A press on the piece starts a drag, or sends it home if it already sits on a target. While
 * dragging it follows the pointer in x and y. On release the manager picks a free target under it,
 * and the piece snaps there or returns to its start. hitTargetOn holds the target it sits on.
 */
using UnityEngine;
using InputEventNS;

public class LanternPiece : MonoBehaviour {

  public GameObject manager_go;
  private LanternManager manager;
  private bool isTouched;
  public bool isCorrectPosition;

  LanternTarget hitTargetOn;
  Vector3 originalLocalPosition;
  Quaternion originalRotation;
  public AudioClip onOrOffSound;
  public Sprite spriteWhenDragging;
  Sprite originalSprite;



  // Use this for initialization
  void Start () {
    manager = manager_go.GetComponent<LanternManager>();
    originalLocalPosition = this.gameObject.transform.localPosition;
    originalRotation = this.gameObject.transform.rotation;
    originalSprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;
  }

  InputHandler touchOrMouseListener;

  void TouchOrMouseStart(InputHandler handler)
  {
    InputHandlerPointer pointer = (InputHandlerPointer)handler;
    Vector3 pos;
    pos = Camera.main.ScreenToWorldPoint(pointer.currentPosition);
    Vector2 pos2d = new Vector2(pos.x, pos.y);
    // Physics2D.OverlapPoint returns a single collider, so the press counts only when that
    // collider is this piece's.
    if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(pos2d))
    {
      // The upright rotation and drag sprite are applied on any hit press;
      // ReturnToOriginalPosition restores both when the piece goes home.
      this.gameObject.transform.rotation = Quaternion.identity;
      if (spriteWhenDragging != null) gameObject.GetComponent<SpriteRenderer>().sprite = spriteWhenDragging;
      // Tapping a placed piece lifts it off instead of dragging it, and isTouched stays false so
      // move and release are ignored.
      if (hitTargetOn != null) {
        ReturnToOriginalPosition();
      }
      else {
        isTouched = true;
      }
    }
  }

  void TouchOrMouseChange(InputHandler handler)
  {
    if(isTouched) {
      InputHandlerPointer pointer = (InputHandlerPointer)handler;
      Vector3 pos;
      pos = Camera.main.ScreenToWorldPoint(pointer.currentPosition);
      this.gameObject.transform.position = new Vector3(pos.x, pos.y, this.gameObject.transform.position.z);
    }
  }

  void TouchOrMouseEnd(InputHandler handler)
  {
    if(isTouched) {
      isTouched = false;
      // A non-null result marks the piece as placed and is what a later tap checks.
      hitTargetOn = manager.CheckIfMove(this);
      if (hitTargetOn == null) {
        Debug.Log("hit target is null");
        ReturnToOriginalPosition();
      }
      else {
        SnapToTarget(hitTargetOn);
      }
    }
  }

  void SnapToTarget(LanternTarget target) {
    Helper.PlayAudioIfSoundOn(onOrOffSound);
    // Takes the target's x and y but keeps the z saved from the starting local position.
    this.gameObject.transform.position = new Vector3(target.transform.position.x, target.transform.position.y, originalLocalPosition.z);
  }

  void ReturnToOriginalPosition() {
    Helper.PlayAudioIfSoundOn(onOrOffSound);
    this.gameObject.transform.localPosition = originalLocalPosition;
    this.gameObject.transform.rotation = originalRotation;
    this.gameObject.GetComponent<SpriteRenderer>().sprite = originalSprite;
    isCorrectPosition = false;
    // Frees the target in the manager so the highlights and win check are redone without this
    // piece.
    if (hitTargetOn != null) {
      manager.RemovePieceAtTarget(hitTargetOn);
      hitTargetOn = null;
    }
  }

  void OnEnable()
  {
    // The handle is kept so OnDisable can remove this exact listener; each enable registers a
    // fresh one.
    touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1f);
  }

  void OnDisable()
  {
    InputEvent.RemoveListener(touchOrMouseListener);
  }

}
