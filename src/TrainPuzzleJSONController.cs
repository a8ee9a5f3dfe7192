/*
 * Turns the tile grid and the placed and inventory trains into SimpleJSON objects and logs them,
 * and hands out the raw text of the two assigned JSON assets for loading. Grid cells are stored
 * under keys formed as row, comma, column, each holding a small integer state code. Trains go into
 * one array.
 */
using UnityEngine;
using I2.Loc.SimpleJSON;

public class TrainPuzzleJSONController : MonoBehaviour {

	public TextAsset gridJsonFile;
	public TextAsset trainsJsonFile;

	/// <summary>
	/// Expects the grid indexed [row, column], with gridHeight rows and gridWidth columns. Example:
	/// the cell at row 2, column 5 is stored under key 2,5; empty gives 0, occupied 1, start 2,
	/// finish 3, and any other state 0.
	/// </summary>
	public void WriteToJson(TileBlock[,] grid, int gridWidth, int gridHeight)
	{
		JSONClass gridData = new JSONClass();

		gridData["gridWidth"].AsInt = gridWidth;
		gridData["gridHeight"].AsInt = gridHeight;
		for(int row = 0; row < gridHeight; ++row)
		{
			for(int col = 0; col < gridWidth; ++col)
			{
				string key = row.ToString();
				key += ",";
				key += col.ToString();
				switch(grid[row, col].GetState())
				{
				case TileBlockState.kEmpty:
					gridData[key].AsInt = 0;
					break;
				case TileBlockState.kOccupied:
					gridData[key].AsInt = 1;
					break;
				case TileBlockState.kStart:
					gridData[key].AsInt = 2;
					break;
				case TileBlockState.kFinish:
					gridData[key].AsInt = 3;
					break;
				default:
					gridData[key].AsInt = 0;
					break;
				}
			}	
		}

		// The text is only logged here; nothing in this method saves it.
		Debug.Log("Json written to file is - " + gridData.ToString());
	}

	public void WriteToTrainJSON(GameObject boardTrainsParent, GameObject inventoryTrainsParent)
	{
		// GetComponentsInChildren returns only components on active objects, so trains under an
		// inactive parent are left out.
		Train[] boardTrains = boardTrainsParent.GetComponentsInChildren<Train>();
		Train[] inventoryTrains = inventoryTrainsParent.GetComponentsInChildren<Train>();

		JSONClass trainsData = new JSONClass();
		int trainCount = 0;
		// Board trains take the first indices and inventory trains follow, sharing one running
		// index.
		for(int i = 0; i < boardTrains.Length; ++i)
		{
			trainsData["trainsArray"][trainCount]["localPosition_x"].AsFloat = boardTrains[i].transform.localPosition.x;
			trainsData["trainsArray"][trainCount]["localPosition_y"].AsFloat = boardTrains[i].transform.localPosition.y;
			trainsData["trainsArray"][trainCount]["localPosition_z"].AsFloat = boardTrains[i].transform.localPosition.z;
			trainsData["trainsArray"][trainCount]["blocks"].AsInt = boardTrains[i].GetBlockCountForJson();
			trainsData["trainsArray"][trainCount]["isFlipped"].AsBool = boardTrains[i].isFlipped;
			trainsData["trainsArray"][trainCount]["isInventory"].AsBool = boardTrains[i].GetIsInventoryTrain();
			trainCount++;
		}
		for(int i = 0; i < inventoryTrains.Length; ++i)
		{
			trainsData["trainsArray"][trainCount]["localPosition_x"].AsFloat = inventoryTrains[i].transform.localPosition.x;
			trainsData["trainsArray"][trainCount]["localPosition_y"].AsFloat = inventoryTrains[i].transform.localPosition.y;
			trainsData["trainsArray"][trainCount]["localPosition_z"].AsFloat = inventoryTrains[i].transform.localPosition.z;
			trainsData["trainsArray"][trainCount]["blocks"].AsInt = inventoryTrains[i].GetBlockCountForJson();
			trainsData["trainsArray"][trainCount]["isFlipped"].AsBool = inventoryTrains[i].isFlipped;
			trainsData["trainsArray"][trainCount]["isInventory"].AsBool = inventoryTrains[i].GetIsInventoryTrain();
			trainCount++;
		}

		Debug.Log("Train Json written to file is - " + trainsData.ToString());
	}

	public string GetGridStringFromJson()
	{
		return gridJsonFile.text;
	}

	public string GetTrainsStringFromJson()
	{
		return trainsJsonFile.text;
	}
}
