/*
 * Runs one train puzzle round: it holds the tile grid it is handed, keeps the registered trains
 * and decides the win. Trains stay disabled until the load button is pressed. Each placed train
 * raises a counter, and once every registered train is placed, the chain from end tile to start
 * tile is checked. A win freezes the trains and plays a short winning-train animation that ends by
 * revealing a key button.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrainPuzzleController : MonoBehaviour 
{
	//Singleton
	private static TrainPuzzleController _instance;
	/// <summary>
	/// Points at the most recently awakened controller; it is set in Awake, so it can be used from
	/// any Start.
	/// </summary>
	public static TrainPuzzleController instance {
		get { return _instance; }
	}
	//Public
	[SerializeField]
	private List<Train> trains;
	public GameObject background;
	public GameObject inventoryTrains;

	//Private
	private Train trainWithOptionsPanel;
	private int gridRowBoundary;
	private int gridColBoundary;
	private TileBlock[,] grid;
	private int placedTrains;
	private bool loadButtonPressed;
	private BratenorButton loadButton;
	private GameObject startTile;
	private BratenorButton key;

	void Awake()
	{
		_instance = this;
		// Replaces the list, so trains must register after this Awake runs.
		trains = new List<Train>();
		// Up-scaling is only ever switched on here, never off, and only when both the x and y
		// scales are at least 1.
		if(transform.localScale.x >= 1) 
		{
			if(transform.localScale.y >= 1) 
			{
				AspectRatioScaler.scaleUp = true;
			}
		}
	}

	void Start()
	{
		GameObject buttonPrefab = (GameObject) Resources.Load("LoadButton");
		GameObject loadButtonObj = Instantiate(buttonPrefab);
		loadButton = loadButtonObj.GetComponent<BratenorButton>();
		loadButton.transform.SetParent(transform);
		loadButton.GetComponent<AspectRatioScaler>().Scale(1f);
		Vector3 pos = loadButton.transform.localPosition;
		// Places the button 3 units below the controller's origin in its local space.
		pos.y = -3f;
		loadButton.transform.localPosition = pos;
		loadButton.ButtonPressedEvent += HandleLoadButtonPressedEvent;
	}

	// Update is called once per frame
	void Update () {
	
	}

	void HandleLoadButtonPressedEvent()
	{
		foreach(Train tr in trains)
		{
			tr.enabled = true;
		}
		// Trains that register after this are left enabled by RegisterTrain.
		loadButtonPressed = true;
		inventoryTrains.SetActive(true);
		loadButton.gameObject.SetActive(false);
	}

	void HandleKeyButtonPressedEvent()
	{
		Debug.Log("Key Pressed");
	}

	/// <summary>
	/// Works on a copy so that matched trains can be removed without touching the registered list.
	/// The search starts from the first train whose head sits on the end tile.
	/// </summary>
	bool CheckWin()
	{
		bool isWinning = false;
		Train headTrain = null;
		List<Train> mutableTrainsList = new List<Train>();
		foreach(Train tr in trains) 
		{
			mutableTrainsList.Add(tr);
		}
		foreach(Train tr in mutableTrainsList)
		{
			if(tr.head.GetSnapBlock().IsEndTile)
			{
				headTrain = tr;
				break;
			}
		}
		if(headTrain)
		{
			mutableTrainsList.Remove(headTrain);
			isWinning = CheckWinRecursively(mutableTrainsList, headTrain);
		}
		else
		{
			Debug.Log("Stop Right There - No Head Train found");
		}

		return isWinning;
	}

	/// <summary>
	/// Follows links where the current train's tail tile is the same tile as another train's head
	/// tile. Example: A's head on the end tile, A's tail on B's head, B's tail on C's head and C's
	/// tail on the start tile gives true. A break in the chain, or any train left unlinked, gives
	/// false.
	/// </summary>
	bool CheckWinRecursively(List<Train> trainList, Train headTrain)
	{
		bool isWinning = false;
		Train nextTrain = null;
		if(trainList.Count == 0)
		{
			//Final Check
			if(headTrain.tail.GetSnapBlock().IsStartTile)
			{
				isWinning = true;
			}
		}
		else
		{
			foreach(Train tr in trainList) 
			{
				if(headTrain.tail.GetSnapBlock().transform == tr.head.GetSnapBlock().transform)
				{
					nextTrain = tr;
					break;
				}
			}
			if(nextTrain != null)
			{
				trainList.Remove(nextTrain);
				isWinning = CheckWinRecursively(trainList, nextTrain);
			}
		}
		return isWinning;
	}

	void HandleTrainPlacedEvent(Train train)
	{
		trainWithOptionsPanel = null;
		this.placedTrains++;
		if(placedTrains == trains.Count) 
		{
			if(CheckWin()) 
			{
				Win();
			}
		}
	}

	void HandleTrainResetViaTapEvent(Train train)
	{
		placedTrains--;
		if(train == trainWithOptionsPanel) 
		{
			trainWithOptionsPanel = null;
		}
	}

	/// <summary>
	/// Only one train shows its options panel at a time; the previous train is reset and its panel
	/// removed.
	/// </summary>
	void HandleTrainOptionsPanelCreatedEvent(Train train)
	{
		if(trainWithOptionsPanel != null)
		{
			trainWithOptionsPanel.ResetToOriginalState();
			trainWithOptionsPanel.RemoveOptionsPanel();
		}
		this.trainWithOptionsPanel = train;
	}

	public void SetStartTile(GameObject _startTile)
	{
		this.startTile = _startTile;
	}

	public void RegisterTrain(Train train)
	{
		this.trains.Add(train);
		if(!loadButtonPressed)
		{
			train.enabled = false;
		}
		train.TrainOptionsPanelCreatedEvent += HandleTrainOptionsPanelCreatedEvent;
		train.TrainResetViaTapEvent += HandleTrainResetViaTapEvent;
		train.TrainPlacedEvent += HandleTrainPlacedEvent;
	}

	public void UnRegisterTrain(Train train)
	{
		this.trains.Remove(train);
		train.TrainOptionsPanelCreatedEvent -= HandleTrainOptionsPanelCreatedEvent;
		train.TrainResetViaTapEvent -= HandleTrainResetViaTapEvent;
		train.TrainPlacedEvent -= HandleTrainPlacedEvent;
	}

	public void SetGrid(TileBlock[,] blocks, int row, int col)
	{
		this.grid = blocks;
		this.gridRowBoundary = row;
		this.gridColBoundary = col;
	}

	/// <summary>
	/// Returns null for any row or column outside the bounds set by SetGrid, which TrainBlock
	/// treats as no snap.
	/// </summary>
	public TileBlock GetTileBlock(int row, int col)
	{
		TileBlock ret = null;
		if(row >= 0 && row < this.gridRowBoundary && col >= 0 && col < this.gridColBoundary)
		{
			ret = grid[row, col];
		}
		return ret;
	}

	public void Win()
	{
		// Disables the button component, not its object.
		this.loadButton.enabled = false;
		foreach(Train train in trains) 
		{
			train.enabled = false;
		}

		GameObject winningTrain = (GameObject) Resources.Load("WinningTrain");
		GameObject winningTrainObj = Instantiate(winningTrain);
		winningTrainObj.transform.SetParent(background.transform);
		AspectRatioScaler winningTrainAspectRatioScaler = winningTrainObj.AddComponent<AspectRatioScaler>();
		winningTrainAspectRatioScaler.Scale(1f);
		if(startTile != null)
		{
			Vector3 pos = startTile.transform.localPosition;
			pos.z = -4;
			winningTrainObj.transform.localPosition = pos;
		}
		key = winningTrainObj.GetComponentInChildren<BratenorButton>();
		if(key != null)
		{
			key.gameObject.SetActive(false);
			Vector3 pos = key.transform.localPosition;
			pos.z = -4;
			key.transform.localPosition = pos;
		}

		// iTween calls MoveComplete by name on this object after the half-second delay and the
		// one-unit move along x, so renaming MoveComplete breaks the key reveal.
		iTween.MoveBy(winningTrainObj, iTween.Hash("x",1,"easeType","easeInOutExpo","loopType","none", "delay", .5, "onComplete", "MoveComplete", "onCompleteTarget", this.gameObject));
		Debug.Log("Yeehaw !!!");
	}

	public void MoveComplete()
	{
		if(key != null)
		{
			key.gameObject.SetActive(true);
			// Raises the key by half a unit after a half-second delay.
			iTween.MoveBy(key.gameObject, iTween.Hash("y",0.5,"easeType","easeInOutExpo","loopType","none", "delay", .5));
			// The key's press handler only logs a message.
			key.ButtonPressedEvent += HandleKeyButtonPressedEvent;
		}
	}

}
