/*
 * Runs an elevator: tapping a button collider lights that button and rides to the floor given by
 * the button's index. The ride hides the three exit doors, waits a second, steps the floor
 * indicators one at a time, then shows the exit for that floor and clears the button highlights.
 * isAnimating makes taps do nothing from the start of a ride until OpenDoor runs.
 */
using UnityEngine;
using System.Collections;

public class ElevatorManager : MonoBehaviour 
{
	private InputEventNS.InputHandler touchOrMouseListener = null;
	public Collider2D[] elevatorButtons;
	public SpriteRenderer[] floorIndicators;
	private int currentFloor = 1;
	private bool isAnimating = false;
	private bool doorClosed = false;
	public GameObject doorToBasement;
	public GameObject doorToLobby;
	public GameObject doorToDormHallway;
	public GameObject closedDoor;
	public GameObject[] floorNumberOnElevator;
	public GameObject correctSwapOnTargetDoor;
	public GameObject incorrectSwapOnTargetDoor;
	public AudioClip elevatorDoorOpen;

	void OnEnable () 
	{
		touchOrMouseListener = InputEventNS.InputEvent.AddListenerTouchOrMouse (TouchOrMouseStart, null, null, 1f);
	}

	void OnDisable() 
	{		
		InputEventNS.InputEvent.RemoveListener (touchOrMouseListener);
	}

	private void TouchOrMouseStart(InputEventNS.InputHandler handler)
	{
		if (isAnimating) {
			return;
		}

		InputEventNS.InputHandlerPointer handlerPointer = (InputEventNS.InputHandlerPointer)handler;	
		Vector3 worldPos = Camera.main.ScreenToWorldPoint (handlerPointer.currentPosition);
		Vector2 pos = new Vector2(worldPos.x, worldPos.y);

		for (int i = 0; i < elevatorButtons.Length; i++) {
			Collider2D currentButton = elevatorButtons[i];
			if (currentButton == Physics2D.OverlapPoint (pos)) {
				currentButton.GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine(MoveToFloor (i));
			}
		}
	}

	IEnumerator MoveToFloor(int floor) 
	{
		isAnimating = true;
		CloseDoors ();
		yield return new WaitForSeconds (1.0f);
		StartCoroutine (AnimateMoveToFloor (floor));
	}

	void CloseDoors() {
		doorToBasement.SetActive (false);
		doorToDormHallway.SetActive (false);
		doorToLobby.SetActive (false);
	}

	IEnumerator AnimateMoveToFloor(int floor) 
	{
		if (currentFloor > floor) {
			// most likely the 0 case
			for (int i = currentFloor; i >= floor; i--) {
				// to simulate movement, turn off the previous floor
				if (i+1 < floorIndicators.Length) {
					// The indicator above is turned off, checked against the array length because
					// the ride may start at the top floor.
					floorIndicators[i+1].enabled = false;
				}
				floorIndicators[i].enabled = true;
				yield return new WaitForSeconds (0.30f);
			}

		}
		else {
			// Going up from 1 to 3 lights indicators 1, 2 and 3 in turn, 0.3 s apart, each time
			// turning off the one below; choosing the current floor also lands here and lights
			// just that one after the usual one-second close.
			for (int i = currentFloor; i <= floor; i++) {
				// to simulate movement, turn off the previous floor
				if (i-1 >= 0) {
					floorIndicators[i-1].enabled = false;
				}
				floorIndicators[i].enabled = true;
				yield return new WaitForSeconds(.30f);
			}
		}
		currentFloor = floor;
		SetupElevatorExit (floor);
		OpenDoor ();
	}

	void OpenDoor() {
		closedDoor.SetActive (false);
		isAnimating = false;
		foreach (Collider2D currentButton in elevatorButtons) {
			currentButton.GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	void SetupElevatorExit(int floor) {

		Helper.PlayAudioIfSoundOn (elevatorDoorOpen);
		// Floor 0 exits to the basement, floor 1 to the lobby and every higher floor to the dorm
		// hallway, where only floor 4 shows the correct swap door.
		if (floor == 0) {
			doorToBasement.SetActive (true);
			doorToLobby.SetActive (false);
			doorToDormHallway.SetActive (false);
		}
		else if (floor == 1) {
			doorToBasement.SetActive (false);
			doorToLobby.SetActive (true);
			doorToDormHallway.SetActive (false);
		}
		else {
			if (floor == 4) {
				incorrectSwapOnTargetDoor.SetActive (false);
				correctSwapOnTargetDoor.SetActive (true);
			}
			else {
				incorrectSwapOnTargetDoor.SetActive (true);
				correctSwapOnTargetDoor.SetActive (false);
			}
			doorToBasement.SetActive (false);
			doorToLobby.SetActive (false);
			doorToDormHallway.SetActive (true);
			ShowFloorIndicator(floor);
		}
	}

	void ShowFloorIndicator(int floor) {
		// Shows the entry at the floor's index and hides the rest, skipping empty slots; it is
		// called only for floors above 1.
		for (int i = 0; i < floorNumberOnElevator.Length; i++) {
			if (floorNumberOnElevator[i] != null) {
				GameObject floorIndicator = floorNumberOnElevator[i];
				if (floor == i) {
					floorIndicator.SetActive(true);
				}
				else {
					floorIndicator.SetActive(false);
				} 
			}
		}
	}
}
