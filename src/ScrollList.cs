/*
 * Builds a fixed list of ten cells on UIList, each labelled with its index; OnCreateList clears
 * and refreshes it.
 */
using UnityEngine;

public class ScrollList : UIList<ScrollCell> {

	public override int NumberOfCells()
	{
		return 10;
	}

	public override void UpdateCell(int index, ScrollCell cell)
	{
		cell.Title.text = "Cell: "+index;
	}

	public void OnCreateList()
	{
		int newNumber = 10;
		if(newNumber > 0)
		{
			ClearAllCells();
			Refresh();
		}
	}
}
