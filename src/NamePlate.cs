/*
 * A draggable name plate that is dropped onto target objects. Start saves the plate's sorting
 * layer, local transform and sprite, and OnEnable registers pointer callbacks for start, change
 * and end. A press on the plate either begins a drag or, if the plate already sits on a target,
 * sends it home. On release, the manager's CheckIfMove picks a free target under the plate or
 * returns null, and the plate then snaps or returns. While a plate sits on a target, that target's
 * tag holds the manager's occupied constant, and CheckIfMove refuses any target with that tag.
 */
using UnityEngine;
using InputEventNS;

public class NamePlate : MonoBehaviour
{
    public GameObject[] correctTargets;

    public NamePlateManager manager;
    bool isTouched;

    public bool isCorrectPosition;

    /// <summary>
    /// Holds the target the plate currently sits on, or null while the plate is at home;
    /// TouchOrMouseStart uses it to choose between sending the plate home and starting a drag.
    /// </summary>
    private GameObject hitTargetOn;

    //keep track of original ENTIRE local transform of piece
    private Vector3 originalLocalPosition;
    private Quaternion originalRotation;
    private Vector3 originalLocalScale;
    public AudioClip onOrOffSound;

    public Sprite spriteWhenDragging;

    public Sprite spriteWhenOnTarget;

    private Sprite originalSprite;

    /// <summary>
    /// A zero vector means the scale is left unchanged when the plate snaps to a target.
    /// </summary>
    public Vector3 scaleWhenOnTarget = Vector3.zero;

    private InputEventNS.InputHandler touchOrMouseListener;

    /// <summary>
    /// When set, a drop onto a free target that is not in correctTargets sends the plate home
    /// instead of leaving it there.
    /// </summary>
    public bool preventIncorrectMove;

    public bool defaultSortingLayerWhenDragging;
    private string cachedSortingLayer;

    
    // Use this for initialization
    void Start()
    {
        // Cached so TouchOrMouseEnd can restore the layer after a drag has switched it to
        // "Default".
        cachedSortingLayer = GetComponent<SpriteRenderer>().sortingLayerName;
        //save local position, rotation, scale, and parent
        originalLocalPosition = gameObject.transform.localPosition;
        originalRotation = gameObject.transform.rotation;
        originalLocalScale = gameObject.transform.localScale;
        originalSprite = gameObject.GetComponent<SpriteRenderer>().sprite;
    }

    void TouchOrMouseStart(InputHandler handler)
    {
        InputHandlerPointer pointer = (InputHandlerPointer)handler;
        // No check for inputEvent.eventSubType needed here, as it's already made in the InputHandler

        Vector3 mousePos = new Vector3(pointer.currentPosition.x, pointer.currentPosition.y, 0.0f);
        Vector3 worldPoint = Camera.main.ScreenToWorldPoint(mousePos);
        Vector2 worldMousePos = new Vector2(worldPoint.x, worldPoint.y);

        Collider2D hitCollider = GetComponent<Collider2D>();
        // The press counts only when the collider Physics2D returns at that world point is this
        // plate's own collider.
        if (hitCollider == Physics2D.OverlapPoint(worldMousePos))
        {
            gameObject.transform.rotation = Quaternion.identity;
            if (spriteWhenDragging != null)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = spriteWhenDragging;
            }

            // Pressing a plate that is already placed sends it straight home. isTouched stays
            // false, so the change and end callbacks do nothing for the rest of this press.
            if (hitTargetOn != null)
            {
                ReturnToOriginalPosition();
            }
            else
            {
                isTouched = true;
            }
        }
    }

    void TouchOrMouseChange(InputHandler handler)
    {
        if (isTouched)
        {
            if (defaultSortingLayerWhenDragging)
            {
                // This runs on every change event for the whole drag; the cached layer is restored
                // on release.
                GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            }

            InputHandlerPointer pointer = (InputHandlerPointer)handler;
            // No check for inputEvent.eventSubType needed here, as it's already made in the InputHandler

            // The following code is for a conversion from screen to world space, no need to go into detail
            // To just receive a touch position, you can use pointer.currentPosition, no need for a control class here
            Vector2 mousePos = new Vector2(pointer.currentPosition.x, pointer.currentPosition.y);
            Vector2 worldPoint = Camera.main.ScreenToWorldPoint(mousePos);
            this.transform.position = new Vector3(worldPoint.x, worldPoint.y, this.transform.position.z);

        }
    }

    void TouchOrMouseEnd(InputHandler handler)
    {
        if (isTouched)
        {
            isTouched = false;

            GetComponent<SpriteRenderer>().sortingLayerName = cachedSortingLayer;

            // The plate's current world position, not the pointer position, decides which target
            // is hit.
            GameObject hitTarget = manager.CheckIfMove(this);

            if (hitTarget == null)
            {
                Debug.Log("hit target is null");
                ReturnToOriginalPosition();
            }
            else if (preventIncorrectMove)
            {
                if (CheckIfCorrectTarget(hitTarget))
                {
                    SnapToTarget(hitTarget);
                }
                else
                {
                    ReturnToOriginalPosition();
                    
                }
            }
            else
            {
                SnapToTarget(hitTarget);
            }
        }
    }

    private void SnapToTarget(GameObject nameTarget)
    {
        if (spriteWhenOnTarget != null)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = spriteWhenOnTarget;
        }

        // Because the scale is left alone for zero, a plate with the default field value keeps its
        // dragging scale on the target.
        if (!scaleWhenOnTarget.Equals(Vector3.zero))
        {
            transform.localScale = scaleWhenOnTarget;
        }

        Helper.PlayAudioIfSoundOn(onOrOffSound);
        // The z value comes from the saved local position, while x and y come from the target's
        // world position.
        gameObject.transform.position = new Vector3(nameTarget.transform.position.x,
            nameTarget.transform.position.y, originalLocalPosition.z);
        // Marking the target as occupied makes CheckIfMove refuse it for other plates.
        // ReturnToOriginalPosition sets it back to the free tag.
        nameTarget.tag = NamePlateManager.kNamePlateOnTarget;
        // This is recomputed even when preventIncorrectMove is off, so a plate can sit on a wrong
        // target with isCorrectPosition false. Only a correct placement prompts the manager's win
        // check.
        isCorrectPosition = CheckIfCorrectTarget(nameTarget);

        hitTargetOn = nameTarget;

        Debug.Log("Is correct? " + isCorrectPosition.ToString());
        if (isCorrectPosition)
        {
            manager.CheckIfWin();
        }
    }

    /// <summary>
    /// Matches by object identity against the listed targets. An empty list yields false.
    /// </summary>
    private bool CheckIfCorrectTarget(GameObject nameTarget)
    {
        foreach (GameObject target in correctTargets)
        {
            if (nameTarget == target)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Along with the transform and sprite, this frees any occupied target, so the target's tag and
    /// hitTargetOn are cleared together.
    /// </summary>
    private void ReturnToOriginalPosition()
    {
        Helper.PlayAudioIfSoundOn(onOrOffSound);
        gameObject.transform.localPosition = originalLocalPosition;
        gameObject.transform.rotation = originalRotation;
        gameObject.transform.localScale = originalLocalScale;
        gameObject.GetComponent<SpriteRenderer>().sprite = originalSprite;
        isCorrectPosition = false;

        if (hitTargetOn != null)
        {
            hitTargetOn.tag = NamePlateManager.kNamePlateOffTarget;
            hitTargetOn = null;
        }
    }

    /// <summary>
    /// Listening only while enabled means a disabled plate ignores pointer input.
    /// </summary>
    void OnEnable()
    {
        touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, 
            TouchOrMouseEnd, 1.0f);
    }

    void OnDisable()
    {
        InputEvent.RemoveListener(touchOrMouseListener);
    }

}
