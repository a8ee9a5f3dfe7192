/*
 * Holds one flask's type, unit count and color, and passes clicks to the puzzle manager. Only
 * vials change level: ChangeUnitLevel stores the new color and count, swaps a sprite and updates
 * the optional label. RestoreOriginal is called by name as iTween's completion callback after a
 * pour, putting the flask back where and how it started.
 */
using UnityEngine;
using TMPro;

public class LiquidFlaskPiece : MonoBehaviour {
  public enum FlaskType {Vial, Source, Disposer, Target};
  public enum LiquidColor {Red, Blue, Green};

  public int units;
  public int maxUnits;
  public Sprite[] unitSprites;
  public Sprite[] redSprites;
  public Sprite[] blueSprites;
  public Sprite[] greenSprites;
  public bool coloredSprites;
  public FlaskType flaskType;
  public LiquidColor liquidColor;
  public SpriteRenderer highlight;
  public LiquidPuzzleManager manager;
  Vector3 originalPosition;
  Quaternion originalRotation;
  public TextMeshPro unitLabel;
  public SpriteRenderer liquidSprite;


  // Use this for initialization
  void Start () {
    originalPosition = this.gameObject.transform.localPosition;
    originalRotation = this.gameObject.transform.rotation;
  }

  void OnMouseDown () {
    manager.LiquidFlaskTapped(this);
  }

  public void ChangeUnitLevel (int newUnitLevel, LiquidColor color) {
    // Sources, disposers and targets never change level.
    if (flaskType != FlaskType.Vial) {
      Debug.Log("This is not a vial!");
      return;
    }
    // The color is stored even when emptying, which is why a drained vial carries the color the
    // manager passes.
    liquidColor = color;
    // Sprite arrays are indexed by unit level, so each needs maxUnits + 1 entries; maxUnits 5
    // needs sprites 0 to 5.
    if (coloredSprites) {
      switch (liquidColor) {
        case LiquidColor.Red:
          this.gameObject.GetComponent<SpriteRenderer>().sprite = redSprites[newUnitLevel];
          break;
        case LiquidColor.Green:
          this.gameObject.GetComponent<SpriteRenderer>().sprite = greenSprites[newUnitLevel];
          break;
        case LiquidColor.Blue:
          this.gameObject.GetComponent<SpriteRenderer>().sprite = blueSprites[newUnitLevel];
          break;
      }
    }
    units = newUnitLevel;
    if (unitLabel != null) unitLabel.text = units.ToString();
    Debug.Log("Flask : " + this.gameObject.name + " newUnits: " + units);

    // Without colored sprites the separate liquid renderer shows the level instead of the flask's
    // own sprite.
    if(!coloredSprites) liquidSprite.sprite = unitSprites[newUnitLevel];
  }

  void RestoreOriginal () {
    Debug.Log("Restore original position");
    this.gameObject.GetComponent<Renderer>().enabled = false;
    this.gameObject.transform.localPosition = originalPosition;
    this.gameObject.transform.rotation = originalRotation;
    this.gameObject.GetComponent<Renderer>().enabled = true;

  }
}
