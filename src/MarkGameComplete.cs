/*
 * On Start, stores completion in PlayerPrefs, tells the server controller and sets a OneSignal
 * tag, every time this object starts.
 */
using UnityEngine;

/// <summary>
/// Makes sure the GetComponent call in Start finds the controller.
/// </summary>
[RequireComponent (typeof(ServerCommunicationController))]
public class MarkGameComplete : MonoBehaviour {
  private ServerCommunicationController serverController;

  void Start () {
    serverController = GetComponent<ServerCommunicationController>();
    GameComplete();
  }

  void GameComplete () {
    PlayerPrefs.SetInt("GameComplete", 1);
    Debug.Log("User Completed Game");
    serverController.UserCompletedGame();
    OneSignal.SendTag("GameComplete", "true");
  }
}
