using UnityEngine;

/// <summary>
/// On the main camera ("Main Camera", tag MainCamera). Knows the room it shows and whether a modal
/// panel is open.
/// </summary>
public class EscapeMainCamera : MonoBehaviour
{
    public bool isShowingModal;
    public GameObject currentRoom;
    public GameObject[] rooms = new GameObject[0];

    /// <summary>
    /// Rooms are numbered from 1. The camera moves over the room and keeps its own z.
    /// </summary>
    public void FocusRoom(int roomNumber)
    {
        currentRoom = rooms[roomNumber - 1];
        Vector3 roomPosition = currentRoom.transform.position;
        transform.position = new Vector3(roomPosition.x, roomPosition.y, transform.position.z);
        Debug.Log("Focus room " + roomNumber + ": " + currentRoom.name);
    }
}
