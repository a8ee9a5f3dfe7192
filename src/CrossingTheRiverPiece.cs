/*
 * Stores a puzzle piece's current location and anchor points. Start captures its parent, local
 * position, scale and sprite so ResetPosition can restore them. Clicks on the piece's collider go
 * to the manager.
 */
using UnityEngine;

public class CrossingTheRiverPiece : MonoBehaviour
{
    public CrossingTheRiverManager.CrossingLocation location;
    public GameObject onRaftLocation;
    public GameObject onLifeBoatLocation;
    public GameObject onTitanicLocation;

    public Transform originalParent;
    private Vector3 originalLocalPosition;
    public CrossingTheRiverManager manager;

    public Sprite originalSprite;
    private Vector3 originalScale;
    public Sprite onLifeboatSprite;

    // Use this for initialization
    void Start()
    {
        // The object needs a parent here. Any originalParent set in the inspector is replaced by
        // the runtime parent.
        originalParent = gameObject.transform.parent.transform;
        originalLocalPosition = gameObject.transform.localPosition;
        originalScale = gameObject.transform.localScale;
        originalSprite = GetComponent<SpriteRenderer>().sprite;
    }

    public void ResetPosition()
    {
        gameObject.transform.parent = originalParent;
        gameObject.transform.localPosition = originalLocalPosition;
        gameObject.transform.localScale = originalScale;
        GetComponent<SpriteRenderer>().sprite = originalSprite;
    }

    void OnMouseDown()
    {
        manager.PieceTapped(this);
    }
}
