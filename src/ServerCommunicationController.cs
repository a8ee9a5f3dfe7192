using UnityEngine;
using System.Collections;

/// <summary>
/// Tells the game's server that this player finished the game.
/// </summary>
public class ServerCommunicationController : MonoBehaviour
{
    public string serverUrl = "http://127.0.0.1:8765/complete";

    public void UserCompletedGame()
    {
        StartCoroutine(SendGameComplete());
    }

    // One GET with the saved player name as the "name" query parameter.
    IEnumerator SendGameComplete()
    {
        string playerName = PlayerPrefs.GetString(Constants.kPlayerNameKey);
        WWW www = new WWW(serverUrl + "?name=" + System.Uri.EscapeDataString(playerName));
        yield return www;

        if (www.error == null)
        {
            Debug.Log("Server answered: " + www.text);
        }
        else
        {
            Debug.Log("Server error: " + www.error);
        }
    }
}
