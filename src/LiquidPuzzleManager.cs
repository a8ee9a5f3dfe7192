/*
 * Runs the pouring puzzle as select, then pour. The first tap selects a source or vial, shown by
 * its highlight or a 1.1 times scale. A second tap on the same flask deselects it; a source tapped
 * while a vial is selected takes over the selection; any other tap pours the selection into the
 * tapped flask. Pour branches on the receiver: disposers empty vials, the target takes exact
 * amounts per color and wins after three colors, and vials fill from a source or another vial. The
 * coffee variant wins when any child flask holds 6 units.
 */
using UnityEngine;
using System.Linq;

public class LiquidPuzzleManager : MonoBehaviour {
  public LiquidFlaskPiece flask1, targetFlask;
  public GameObject blueCheck;
  public GameObject redCheck;
  public GameObject greenCheck;
  bool blueCompleted;
  bool redCompleted;
  bool greenCompleted;
  LiquidFlaskPiece selectedFlask;
  public GameObject drain;
  public Sprite targetFlaskFilled1;
  public Sprite targetFlaskFilled2;
  public Sprite targetFlaskFilled3;
  Vector3 originalScale;
  Vector3 scaledUpScale;
  public AudioClip correctSound;
  public AudioClip pourSound;
  public bool isCoffeePuzzle;
  int numberCompleted;
  public GameObject correctFlask;

  // Use this for initialization
  void Start () {
    originalScale = flask1.transform.localScale;
    // Every flask without a highlight uses these scales from flask1, and z is set to 1 rather than
    // scaled.
    scaledUpScale = new Vector3(originalScale.x * 1.1f, originalScale.y * 1.1f, 1);
  }

  public void LiquidFlaskTapped (LiquidFlaskPiece piece) {
    // Unity's object test treats a destroyed flask as no selection.
    if (selectedFlask) {
      if (selectedFlask.Equals(piece)) {
        DeselectPiece();
      }
      else if (selectedFlask.flaskType.Equals(LiquidFlaskPiece.FlaskType.Vial) && piece.flaskType.Equals(LiquidFlaskPiece.FlaskType.Source)) {
        // if a vial is currently selected and they tap on the outside source, deselect the vial then select the source
        DeselectPiece();
        SelectPiece(piece);
      }
      else {
        // Pours that only show a message keep the selection, since only AnimatePour deselects.
        Pour(selectedFlask, piece);
      }
    }
    else {
      // Disposers and the target can only receive, so they cannot be selected first.
      if (piece.flaskType.Equals(LiquidFlaskPiece.FlaskType.Disposer)|| piece.flaskType.Equals(LiquidFlaskPiece.FlaskType.Target)) {
        return;
      }
      SelectPiece(piece);
    }
  }

  void SelectPiece(LiquidFlaskPiece piece) {
    selectedFlask = piece;
    if (selectedFlask.highlight != null) {
      selectedFlask.highlight.enabled = true;
    }
    else {
      selectedFlask.transform.localScale = scaledUpScale;
    }
  }

  void DeselectPiece () {
    if (selectedFlask.highlight != null) {
      selectedFlask.highlight.enabled = false;
    }
    else {
      selectedFlask.transform.localScale = originalScale;
    }
    selectedFlask = null;
  }

  void Pour (LiquidFlaskPiece piece1, LiquidFlaskPiece piece2) {
    switch(piece2.flaskType) {
      case LiquidFlaskPiece.FlaskType.Disposer:
        if (piece1.flaskType == LiquidFlaskPiece.FlaskType.Vial) {
          // An empty vial does nothing here, with no message and the selection kept.
          if (piece1.units == 0) return;
          // Emptied vials are set to Red; CanPourLiquid accepts an empty receiver of any color, so
          // this color does not block refills.
          piece1.ChangeUnitLevel(0, LiquidFlaskPiece.LiquidColor.Red);
          AnimatePour(piece1, piece2);
          Helper.LocalizeKeyToTopBar("LIQUID_DISPOSE");
        }
        else {
          Helper.LocalizeKeyToTopBar("LIQUID_DONT_POUR_OUT");
        }
        break;
      case LiquidFlaskPiece.FlaskType.Target:
        // The pourer's color picks which required amount applies, whether the pourer is a vial or
        // a source.
        switch (piece1.liquidColor) {
          case LiquidFlaskPiece.LiquidColor.Blue:
            CheckIfCorrect(piece1, piece2, ref blueCompleted, 5, blueCheck);
            break;
          case LiquidFlaskPiece.LiquidColor.Green:
            CheckIfCorrect(piece1, piece2, ref greenCompleted, 3, greenCheck);
            break;
          case LiquidFlaskPiece.LiquidColor.Red:
            CheckIfCorrect(piece1, piece2, ref redCompleted, 1, redCheck);
            break;
        }
        break;
      case LiquidFlaskPiece.FlaskType.Source:
        Helper.LocalizeKeyToTopBar("LIQUID_POUR_IN_SOURCE");
        break;
      case LiquidFlaskPiece.FlaskType.Vial:
        // A source fills the vial to maxUnits whatever it held before.
        if (piece1.flaskType == LiquidFlaskPiece.FlaskType.Source) {
          if(CanPourLiquid(piece1, piece2)) {
            piece2.ChangeUnitLevel(piece2.maxUnits, piece1.liquidColor);
            AnimatePour(piece1, piece2);
          }
        }
        else {
          // Checks run in order: receiver full, pourer empty, then color.
          if (piece2.units == piece2.maxUnits) {
            Helper.LocalizeKeyToTopBar("LIQUID_VIAL_FULL");
          }
          else if(piece1.units <= 0) {
            Helper.LocalizeKeyToTopBar("LIQUID_VIAL_EMPTY");
          }
          else if(CanPourLiquid(piece1, piece2)) {
            // For a receiver with maxUnits 5 holding 2 and a pourer holding 4, room is 3, so 3
            // move and the pourer keeps 1.
            int unitsPossiblePour = piece2.maxUnits - piece2.units;
            int actualUnitsToPour = Mathf.Min(unitsPossiblePour, piece1.units);
            Debug.Log("Pouring Units: " + actualUnitsToPour);
            piece1.ChangeUnitLevel(piece1.units - actualUnitsToPour, piece1.liquidColor);
            // The receiver takes the pourer's color.
            piece2.ChangeUnitLevel(piece2.units + actualUnitsToPour, piece1.liquidColor);
            AnimatePour(piece1, piece2);
            // Every child at exactly 6 units sends "won" and becomes correctFlask, so with several
            // the last one found is kept; this runs on every later vial pour as well.
            if (isCoffeePuzzle) {
              foreach (LiquidFlaskPiece piece in GetComponentsInChildren<LiquidFlaskPiece>()) {
                Debug.Log("Piece: " + piece.name + " units: " + piece.units);
                if (piece.units == 6) {
                  Debug.Log("Won!");
                  correctFlask = piece.gameObject;
                  GetComponent<PlayMakerFSM>().SendEvent("won");
                }
                else {
                  continue;
                }
              }
            }
          }
        }
        break;
    }
  }

  void CheckIfCorrect (LiquidFlaskPiece piece1, LiquidFlaskPiece piece2, ref bool colorComplete, int correctUnits, GameObject checkmark) {
    // A color already done only shows a message and keeps the selection.
    if (colorComplete) {
      Helper.LocalizeKeyToTopBar("LIQUID_COLOR_COMPLETE");
    }
    else {
      // Only an exact amount counts: blue needs 5, so a blue vial with 4 shows LIQUID_NOT_RIGHT.
      if (piece1.units == correctUnits) {
        Helper.PlayAudioIfSoundOn(correctSound);
        colorComplete = true;
        piece1.ChangeUnitLevel(0, piece1.liquidColor);
        AnimatePour(piece1, piece2);
        if (checkmark != null) checkmark.GetComponent<PlayMakerFSM>().SendEvent("activate");
        numberCompleted++;
        // The target's fill sprite follows how many colors are done, not which ones.
        if (numberCompleted == 1) {
          targetFlask.GetComponent<SpriteRenderer>().sprite = targetFlaskFilled1;
        }
        else if (numberCompleted == 2) {
          targetFlask.GetComponent<SpriteRenderer>().sprite = targetFlaskFilled2;
        }
        else if (numberCompleted == 3) {
          targetFlask.GetComponent<SpriteRenderer>().sprite = targetFlaskFilled3;
          GetComponent<PlayMakerFSM>().SendEvent("won");
        }
      }
      else {
        Helper.LocalizeKeyToTopBar("LIQUID_NOT_RIGHT");
      }
    }
  }

  bool CanPourLiquid (LiquidFlaskPiece piece1, LiquidFlaskPiece piece2) {
    // An empty receiver accepts any color; otherwise the colors must match.
    if(piece2.liquidColor == piece1.liquidColor || piece2.units == 0) {
      return true;
    }
    Helper.LocalizeKeyToTopBar("LIQUID_COLOR_CONFLICT");
    return false;
  }

  void AnimatePour (LiquidFlaskPiece piece1, LiquidFlaskPiece piece2) {
    Debug.Log("Animating pour");
    // The pourer jumps onto the receiver, tips to 120 degrees over half a second, then
    // RestoreOriginal puts it back.
    piece1.gameObject.transform.position = piece2.gameObject.transform.position;
    Helper.PlayAudioIfSoundOn(pourSound);
    iTween.RotateTo(piece1.gameObject, iTween.Hash("z", 120, "onComplete", "RestoreOriginal", "onCompleteTarget", piece1.gameObject, "islocal", true, "time", .5));
    // Relies on a selection existing, which every caller of Pour has.
    DeselectPiece();
  }

}
