/*
 * Builds the puzzle board: a grid of tile prefabs under the background, and trains under the board
 * or inventory parent, either fresh or from JSON text supplied by a TrainPuzzleJSONController on
 * the same object. At Start it loads the grid, then the trains for play, and hides the inventory.
 * It then passes the grid to the TrainPuzzleController on the same object, with height as the row
 * bound and width as the column bound. Rows grow along y and columns along x, both counted from
 * the starting tile position.
 */
using UnityEngine;
using System.Collections.Generic;
using I2.Loc.SimpleJSON;

public class TrainPuzzleSetupManager : MonoBehaviour {

	public int gridWidthDimension = 10;
	public int gridHeightDimension = 10;
	public Transform startingTilePosition;
	public float tileSize = 1.0f;

	public Transform background;
	public Transform boardTrainsParent;
	public Transform inventoryTrainsParent;

	public GameObject controller;
	private TileBlock[,] grid;
	private List<Train> trainList;
	public TrainPuzzleJSONController jsonController;

	/// <summary>
	/// Gives null only when no grid is built or the cell is empty; indices must lie within the
	/// grid's dimensions.
	/// </summary>
	public TileBlock GetTileBlock(int row, int col)
	{
		TileBlock ret = null;
		if(grid != null && grid[row,col] != null)
		{
			ret = grid[row,col];
		}
		return ret;
	}

	public void UpdateGrid()
	{
		FindAndClearGrid();
		CreateGridTiles();
	}

	/// <summary>
	/// Uses world positions: each tile is created in place and SetParent keeps it where it is.
	/// Example: tileSize 1 and a start at (0, 0) put row 2, column 3 at (3, 2).
	/// </summary>
	public void CreateGridTiles()
	{
		GameObject tileBlockPrefab = (GameObject) Resources.Load("TileBlock");
		grid = new TileBlock[gridHeightDimension, gridWidthDimension];
		float xPos = startingTilePosition.position.x;
		float yPos = startingTilePosition.position.y;

		for(int row = 0; row < gridHeightDimension; ++row)
		{
			for(int col = 0; col < gridWidthDimension; ++col)
			{
				Vector3 pos = new Vector3(xPos, yPos, 0);
				Vector3 scale = new Vector3(tileSize, tileSize, 1);
				GameObject tileBlockObj = Instantiate(tileBlockPrefab, pos, Quaternion.identity);
				grid[row, col] = tileBlockObj.GetComponent<TileBlock>();
				grid[row, col].Row = row;
				grid[row, col].Column = col;
				tileBlockObj.transform.localScale = scale;
				tileBlockObj.transform.SetParent(background);
				grid[row, col].SetBlockSize(tileSize);
				xPos += tileSize;
			}
			xPos = startingTilePosition.position.x;
			yPos += tileSize;
		}
	}

	/// <summary>
	/// DestroyImmediate lets this run outside play mode. Setting grid to null makes the JSON loader
	/// allocate a fresh array sized to the loaded dimensions.
	/// </summary>
	public void FindAndClearGrid()
	{
		TileBlock[] tileBlocks = background.GetComponentsInChildren<TileBlock>();
		foreach(TileBlock tileBlock in tileBlocks) 
		{
			DestroyImmediate(tileBlock.gameObject);
		}
		if(grid != null)
		{
			System.Array.Clear(grid, 0, grid.Length);
			grid = null;
		}
	}

	public void WriteToJSON()
	{
		this.GetComponent<TrainPuzzleJSONController>().WriteToJson(grid, gridWidthDimension, gridHeightDimension);
	}

	public void WriteToTrainJSON()
	{
		this.GetComponent<TrainPuzzleJSONController>().WriteToTrainJSON(boardTrainsParent.gameObject, inventoryTrainsParent.gameObject);
	}

	public void LoadGridFromJSON()
	{
		FindAndClearGrid();
		string jsonString = this.GetComponent<TrainPuzzleJSONController>().GetGridStringFromJson();
		CreateGridTilesFromJsonString(jsonString);
	}

	/// <summary>
	/// In a live game each train is built in one SetupTrainBlocks call at twice the tile size;
	/// otherwise blocks are added and adjusted one at a time.
	/// </summary>
	public void LoadTrainsFromJSON(bool forLiveGame = false)
	{
		ClearTrains();
		string jsonString = this.GetComponent<TrainPuzzleJSONController>().GetTrainsStringFromJson();
		JSONNode trainDataNode = JSON.Parse(jsonString);
		for(int trainRunner = 0; trainRunner < trainDataNode["trainsArray"].Count; ++trainRunner)
		{
			Train newTrain = CreateTrain();
			Vector3 pos = new Vector3(trainDataNode["trainsArray"][trainRunner]["localPosition_x"].AsFloat, trainDataNode["trainsArray"][trainRunner]["localPosition_y"].AsFloat, trainDataNode["trainsArray"][trainRunner]["localPosition_z"].AsFloat);
			newTrain.isFlipped = trainDataNode["trainsArray"][trainRunner]["isFlipped"].AsBool;
			newTrain.SetIsInventoryTrain(trainDataNode["trainsArray"][trainRunner]["isInventory"].AsBool);
			int blocks = trainDataNode["trainsArray"][trainRunner]["blocks"].AsInt;
			if(forLiveGame)
			{
				newTrain.SetupTrainBlocks(blocks, tileSize*2);
			}
			else
			{
				for(; blocks > 0; blocks--)
				{
					newTrain.AddTrainBlock();
					newTrain.AdjustBlocks();
				}
			}
			if(newTrain.GetIsInventoryTrain())
			{
				newTrain.transform.SetParent(inventoryTrainsParent);
			}
			else
			{
				newTrain.transform.SetParent(boardTrainsParent);
			}
			newTrain.transform.GetComponent<AspectRatioScaler>().Scale(tileSize*2);
			// The position is applied after parenting and scaling, so the stored values are read
			// as local to the chosen parent.
			newTrain.transform.localPosition = pos;
			if(newTrain.isFlipped)
			{
				Vector3 scalingParentScale = newTrain.scalingParent.transform.localScale;
				// Negates y only when it is positive, so a flipped train always ends with a
				// negative y scale instead of toggling back. Example: 1 becomes -1, and -1 stays
				// -1.
				if(scalingParentScale.y > 0)
				{
					scalingParentScale.y = -scalingParentScale.y;
				}
				newTrain.scalingParent.transform.localScale = scalingParentScale;
			}
		}
	}

	public void ClearTrains()
	{
		Train[] inventoryTrainComponents = inventoryTrainsParent.GetComponentsInChildren<Train>();
		foreach(Train train in inventoryTrainComponents) 
		{
			DestroyImmediate(train.gameObject);
		}
		Train[] boardTrainComponents= boardTrainsParent.GetComponentsInChildren<Train>();
		foreach(Train train in boardTrainComponents) 
		{
			DestroyImmediate(train.gameObject);
		}

		// The list is dropped, and CreateTrain builds a new one on its next call.
		if(trainList != null) 
		{
			trainList.Clear();
			trainList = null;
		}
	}

	public Train CreateTrain()
	{
		if(trainList == null)
		{
			trainList = new List<Train>();
		}
		
		GameObject trainPrefab = (GameObject) Resources.Load("Train");
		GameObject newTrainObj = Instantiate(trainPrefab);
		// Every new train starts under the board parent; LoadTrainsFromJSON may move it to the
		// inventory.
		newTrainObj.transform.SetParent(boardTrainsParent);
		trainList.Add(newTrainObj.GetComponent<Train>());
		return newTrainObj.GetComponent<Train>();
	}

	public void DeleteTrain(Train tr)
	{
		// Expects trainList to exist, which holds only after CreateTrain has run since the last
		// ClearTrains.
		trainList.Remove(tr);
		DestroyImmediate(tr.gameObject);
	}

	public bool isGridNull()
	{
		if(grid == null)
		{
			return true;
		}
		return false;
	}

	public List<Train> GetTrainList()
	{
		return this.trainList;
	}

	private void CreateGridTilesFromJsonString(string jsonString)
	{
		JSONNode gridDataNode = JSON.Parse(jsonString);

		//Grid dimensions allocation
		this.gridWidthDimension = gridDataNode["gridWidth"].AsInt;
		this.gridHeightDimension = gridDataNode["gridHeight"].AsInt;

		GameObject tileBlockPrefab = (GameObject) Resources.Load("TileBlock");
		// Allocation happens only when grid is null, which LoadGridFromJSON ensures by clearing
		// first.
		if(grid == null)
		{
			grid = new TileBlock[gridHeightDimension, gridWidthDimension];
		}

		float xPos = startingTilePosition.localPosition.x;
		float yPos = startingTilePosition.localPosition.y;

		for(int row = 0; row < gridHeightDimension; ++row)
		{
			float rowHeight = 0f;
			for(int col = 0; col < gridWidthDimension; ++col)
			{
				string key = row.ToString();
				key += ",";
				key += col.ToString();
				// The stored integer is cast straight to TileBlockState.
				TileBlockState state = (TileBlockState) gridDataNode[key].AsInt;
				Vector3 pos = new Vector3(xPos, yPos, -0.5f);
				Vector3 scale = new Vector3(tileSize, tileSize, 1);
				GameObject tileBlockObj = Instantiate(tileBlockPrefab);
				grid[row, col] = tileBlockObj.GetComponent<TileBlock>();
				grid[row, col].Row = row;
				grid[row, col].Column = col;
				grid[row, col].SetState(state);
				grid[row, col].UpdateState();
				tileBlockObj.transform.localScale = scale;
				tileBlockObj.transform.SetParent(background);
				tileBlockObj.transform.localPosition = pos;
				grid[row, col].SetBlockSize(tileSize);
				// Reads the scale after SetParent, which Unity changes to keep the tile's world
				// size, so each step is one tile width in the background's local units.
				xPos += tileBlockObj.transform.localScale.x;
				rowHeight = tileBlockObj.transform.localScale.y;
				if(state == TileBlockState.kStart) 
				{
					// Hands the start tile to the controller, which places the winning train
					// there.
					TrainPuzzleController.instance.SetStartTile(grid[row, col].gameObject);
				}
			}
			xPos = startingTilePosition.localPosition.x;
			yPos += rowHeight;
		}
	}

	// Use this for initialization
	void Start () {
		// The grid is loaded before the trains, and SetGrid comes last so the controller receives
		// the array this load built.
		LoadGridFromJSON();
		LoadTrainsFromJSON(true);
		inventoryTrainsParent.gameObject.SetActive(false);
		this.GetComponent<TrainPuzzleController>().SetGrid(this.grid, this.gridHeightDimension, this.gridWidthDimension);
	}
}
