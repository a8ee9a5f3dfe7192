/*
 * One cell of the rope grid, which shows its colour as a sprite and passes pointer input to the
 * manager. A press on the cell asks the manager whether a line may start here. Only if it may do
 * pointer moves report each cell under the pointer, until release or EndTouch stops that.
 */
using UnityEngine;
using System.Collections.Generic;
using InputEventNS;

public class PulleyPiece : MonoBehaviour {
	public enum PulleyColor {
		Violet,
		Yellow,
		Black,
		Blue,
		Pink,
		None
	}

	public PulleyColor color = PulleyColor.None;

	bool isTouched;
	public int column;
	public int row;
	public bool isSource;
	public List<PulleyPiece> neighbors;
	public List<PulleyPiece> siblings;

	public PulleyPieceManager manager;

  public Sprite neutralColor;
	public Sprite violetColor;
	public Sprite yellowColor;
	public Sprite blackColor;
	public Sprite blueColor;
	public Sprite pinkColor;

  private InputHandler touchOrMouseListener;

	// Use this for initialization
	void Awake () {
    // The grid place comes from the first two characters of the object's name, column then row, so
    // "23" gives column 2 and row 3; a non-digit leaves 0, and a name shorter than two characters
    // throws.
    int.TryParse(name[0].ToString(), out column);
		int.TryParse(name[1].ToString(), out row);
	}

  private void TouchOrMouseStart(InputHandler handler) {
    InputHandlerPointer pointer = (InputHandlerPointer)handler;
    Vector3 touchPosition = Camera.main.ScreenToWorldPoint(pointer.currentPosition);
    Vector2 point = new Vector2(touchPosition.x, touchPosition.y);
    if (GetComponent<Collider2D>().OverlapPoint(point)) {
      Debug.Log("Touch or mouse start: " + name);
      isTouched = manager.StartLineFromPieceTap(this);
    }
  }

  public void SetColor(PulleyColor newColor) {
		switch (newColor) {
		case PulleyColor.Violet:
			GetComponent<SpriteRenderer> ().sprite = violetColor;
			break;
		case PulleyColor.Yellow:
			GetComponent<SpriteRenderer> ().sprite = yellowColor;
			break;
		case PulleyColor.Black:
			GetComponent<SpriteRenderer> ().sprite = blackColor;
			break;
		case PulleyColor.Blue:
			GetComponent<SpriteRenderer> ().sprite = blueColor;
			break;
		case PulleyColor.Pink:
			GetComponent<SpriteRenderer> ().sprite = pinkColor;
			break;
		case PulleyColor.None:
			GetComponent<SpriteRenderer> ().sprite = neutralColor;
			break;
		}
		color = newColor;
	}

  private void TouchOrMouseChange(InputHandler handler) {
    if (isTouched) {
      InputHandlerPointer pointer = (InputHandlerPointer)handler;
      Vector3 touchPosition = Camera.main.ScreenToWorldPoint(pointer.currentPosition);

      // The manager fills siblings with every piece, so it hears of any cell under the pointer,
      // adjacent or not, and does the adjacency check itself.
      foreach (PulleyPiece targetPiece in siblings) {
        if (targetPiece.GetComponent<Collider2D>().OverlapPoint(touchPosition)) {
          manager.PieceCollided(targetPiece);
        }
      }
    }
  }

  /// <summary>
  /// Public so the manager can stop the drag when a line reaches its matching source.
  /// </summary>
  public void EndTouch() {
    if (isTouched)
      isTouched = false;
  }

  private void TouchOrMouseEnd(InputHandler handler) {
    EndTouch();
  }

  void OnEnable() {
    touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd, 1);
  }

  void OnDisable() {
    InputEvent.RemoveListener(touchOrMouseListener);
  }
}
