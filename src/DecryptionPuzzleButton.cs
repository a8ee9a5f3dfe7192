/*
 * Toggles a grid box on tap. A press on its collider plays a tap sound and arms the box, and the
 * release flips isActive, shows or hides the sprite, and reports the box name and new state to the
 * DecryptionPuzzleController. Listeners are added on enable and removed on disable, with no drag
 * handler.
 */
using UnityEngine;
using InputEventNS;

public class DecryptionPuzzleButton : MonoBehaviour {


    private bool isTouched;

    private InputHandler touchOrMouseListener;

    private Vector3 offset;

    public SpriteRenderer sprite;

    private bool isActive;

    public AudioClip tapSound;

    public DecryptionPuzzleController manager;

	// Use this for initialization
	void Start () {
        sprite = this.GetComponent<SpriteRenderer>();

        sprite.enabled = isActive;
    }

	
	void TouchOrMouseStart(InputHandler handler) {

        InputHandlerPointer touch = (InputHandlerPointer)handler;

        Vector3 wp = Camera.main.ScreenToWorldPoint(touch.currentPosition);
        Vector2 touchPos = new Vector2(wp.x, wp.y);

        if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
        {
            Helper.PlayAudioIfSoundOn(tapSound);
            isTouched = true;
            offset = this.gameObject.transform.position - wp;
        }
    }

    void TouchOrMouseEnd(InputHandler handler) {
        // Once armed, a release anywhere flips the state, not only a release over the box.
        if (isTouched) {
            isTouched = false;
            
            isActive = !isActive;
            sprite.enabled = isActive;

            manager.BoxSelectedInMainGrid(this.gameObject.name, isActive);

            
        }
    }

    void OnEnable() {
        touchOrMouseListener = InputEvent.AddListenerTouchOrMouse (TouchOrMouseStart, null, TouchOrMouseEnd);
    }

    void OnDisable() {

        InputEvent.RemoveListener(touchOrMouseListener);
    }

    /// <summary>
    /// Hides the sprite and clears the state without notifying the manager.
    /// </summary>
    public void Reset()
    {
        sprite.enabled = false;
        isActive = false;
    }
}
