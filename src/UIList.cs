using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A list of cells made from cellPrefab under content. The subclass says how many cells there are
/// and fills each one.
/// </summary>
public abstract class UIList<T> : MonoBehaviour where T : Component
{
    public T cellPrefab;
    public Transform content;

    protected List<T> cells = new List<T>();

    public abstract int NumberOfCells();

    public abstract void UpdateCell(int index, T cell);

    public void Refresh()
    {
        int count = NumberOfCells();
        for (int i = 0; i < count; i++)
        {
            T cell = Instantiate(cellPrefab);
            cell.transform.SetParent(content, false);
            cells.Add(cell);
            UpdateCell(i, cell);
        }
    }

    // Destroy takes effect at the end of the frame; the list is emptied now.
    public void ClearAllCells()
    {
        foreach (T cell in cells)
        {
            if (cell != null) Destroy(cell.gameObject);
        }
        cells.Clear();
    }
}
