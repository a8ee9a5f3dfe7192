using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the names of the selected cells of the main grid and sends "won" when they are exactly
/// correctCellNames.
/// </summary>
public class DecryptionPuzzleController : MonoBehaviour {

	public List<string> correctCellNames = new List<string>();

	private HashSet<string> selectedCells = new HashSet<string>();

	public void BoxSelectedInMainGrid(string cellName, bool isActive) {
		if (isActive) {
			selectedCells.Add(cellName);
		} else {
			selectedCells.Remove(cellName);
		}

		if (selectedCells.SetEquals(correctCellNames)) {
			GetComponent<PlayMakerFSM>().SendEvent("won");
		}
	}
}
