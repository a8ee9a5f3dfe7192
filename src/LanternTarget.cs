using UnityEngine;

/// <summary>
/// A grid cell for LanternManager, with xPos in 0..11 and yPos in 0..7. The manager sets isOccupied
/// while a lantern sits here.
/// </summary>
public class LanternTarget : MonoBehaviour {

  public int xPos;
  public int yPos;
  public bool isOccupied;

  // Use this for initialization
  void Start () {

  }
}
