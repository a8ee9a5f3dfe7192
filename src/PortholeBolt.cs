using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Bolt that may hold a gear. Rotation spreads from a turning bolt to each neighbor whose gear pair
/// adds up to the configured distance.
/// </summary>
public class PortholeBolt : MonoBehaviour
{
    public PortholePiece currentPiece;

    // bolts that the current bolt touches
    public PortholeBolt[] neighbors;
    
    private List<PortholeBolt> neighborsToCheck;

    // if the bolt should be "rotating"
    public bool isRotating;

    // Which tooth of the current gear it should touch
    // Index of distance corresponds to index of neighbors
    // (Doesn't really make sense but the gear orientation is more important than the acutal distance)
    public int[] distanceToNeighbors;

    public void CheckRotation()
    {
        // The recursion ends because a bolt is only queued when it was not already rotating.
        neighborsToCheck = new List<PortholeBolt>();
        CheckDistance(neighbors);
        if (neighborsToCheck.Count > 0)
        {
            foreach (PortholeBolt bolt in neighborsToCheck)
            {
                bolt.CheckRotation();
            }
        }
    }

    private void CheckDistance(PortholeBolt[] neighbors)
    {
        for (int i = 0; i < neighbors.Count(); i++)
        {
            PortholeBolt bolt = neighbors[i];
            if (bolt.currentPiece != null)
            {
                Debug.Log("Origin: " + name + " i: " + i + " bolt: " + bolt.name + " gearType: " + bolt.currentPiece.gearType + " isRotatin: " + bolt.isRotating);
                // Indexed in step with neighbors, so this array must be at least as long as
                // neighbors.
                int dist = distanceToNeighbors[i];
                Debug.Log("Ideal distance: " + dist);
                // Zero means the pair never meshes.
                if (dist == 0)
                {
                    //meh. just to fine tune for neighbors with only one,
                    continue;
                }
                if (isRotating && GearsExactlyTouching(bolt.currentPiece, currentPiece, dist) && !bolt.isRotating)
                {
                    Debug.Log("Activating bolt: " + bolt.name);
                    bolt.currentPiece.GetComponent<PlayMakerFSM>().SendEvent("activate");

                    bolt.isRotating = true;
                    neighborsToCheck.Add(bolt);
                }
            }
        }
    }

    /// <summary>
    /// Large counts 4 and Small counts 2, so a pair sums to 4, 6 or 8. For example, Large with
    /// Small gives 6 and matches only a distance of 6.
    /// </summary>
    private bool GearsExactlyTouching(PortholePiece piece1, PortholePiece piece2, int idealDistance)
    {
        int total = 0;

        if (piece1.gearType.Equals(PortholeManager.GearType.Large))
        {
            total += 4;
        }
        else
        {
            total += 2;
        }

        if (piece2.gearType.Equals(PortholeManager.GearType.Large))
        {
            total += 4;
        }
        else
        {
            total += 2;
        }

        Debug.Log("Current distance: " + total);
        return total == idealDistance;
    }
}
