// Stand-in for GFRectGrid (Grid Framework): a rectangular grid placed at its transform's position.
using System;
using UnityEngine;

public class GFRectGrid : MonoBehaviour
{
    public Vector3 spacing = Vector3.one;
    public Vector3 renderTo = Vector3.one;

    // Grid coordinates: whole numbers are grid lines, cell centres are at .5. The grid's rotation
    // and scale are not used.
    public Vector3 GridToWorld(Vector3 gridPoint)
    {
        return transform.position + Vector3.Scale(gridPoint, spacing);
    }

    public Vector3 WorldToGrid(Vector3 worldPoint)
    {
        Vector3 origin = transform.position;
        return new Vector3((worldPoint.x - origin.x) / spacing.x, (worldPoint.y - origin.y) / spacing.y,
            (worldPoint.z - origin.z) / spacing.z);
    }

    // Moves the object on x and y to the nearest cell centre (odd size in cells, by its scale) or
    // grid line (even size). z is left as it is: the game is 2D.
    public void AlignTransform(Transform theTransform)
    {
        Vector3 grid = WorldToGrid(theTransform.position);
        Vector3 scale = theTransform.localScale;
        grid.x = Align(grid.x, scale.x / spacing.x);
        grid.y = Align(grid.y, scale.y / spacing.y);
        Vector3 world = GridToWorld(grid);
        theTransform.position = new Vector3(world.x, world.y, theTransform.position.z);
    }

    static float Align(float value, float size)
    {
        bool odd = (int)Math.Round(Math.Abs(size)) % 2 == 1;
        return odd ? (float)Math.Floor(value) + 0.5f : (float)Math.Floor(value + 0.5f);
    }
}
