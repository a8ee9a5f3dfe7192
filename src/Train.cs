using UnityEngine;
using System.Collections.Generic;
using InputEventNS;

/// <summary>
/// A train (the "Train" prefab: this component and an AspectRatioScaler). Its blocks are built
/// under scalingParent, the head at the origin and each next block half a unit behind it (-x, or
/// -y for a vertical train), so at the scale of twice the tile size each block covers one tile.
/// Dragged while enabled, it previews its blocks' snapping as it moves; dropped where every block
/// can snap, it moves onto those tiles and raises TrainPlacedEvent, otherwise it goes back. A tap
/// on a placed train takes it back (TrainResetViaTapEvent); a tap on another opens its options
/// panel (TrainOptionsPanelCreatedEvent).
/// </summary>
public class Train : MonoBehaviour {

	const float kBlockLength = 0.5f;
	// Farther than this from the press, in world units, the pointer drags instead of tapping.
	const float kTapDistance = 0.1f;

	public TrainBlock head;
	public TrainBlock tail;
	public bool isFlipped;
	public Transform scalingParent;

	public event System.Action<Train> TrainPlacedEvent;
	public event System.Action<Train> TrainResetViaTapEvent;
	public event System.Action<Train> TrainOptionsPanelCreatedEvent;

	[SerializeField]
	private TrainDirection direction = TrainDirection.kTrainDirection_Horizontal;
	private List<TrainBlock> blocks = new List<TrainBlock>();
	private bool isInventoryTrain;
	private bool isPlaced;
	private bool optionsPanelOpen;
	private Vector3 originalLocalPosition;

	private InputHandler touchOrMouseListener;
	private bool isTouched;
	private bool isDragging;
	private bool dropPending;
	private int dropFrame;
	private Vector3 touchStart;
	private Vector3 offset;

	void Awake()
	{
		TrainPuzzleController.instance.RegisterTrain(this);
	}

	void Start()
	{
		// After the loader has set the saved position.
		originalLocalPosition = transform.localPosition;
	}

	// Listening only while enabled, so the controller's disabling locks the train.
	void OnEnable()
	{
		touchOrMouseListener = InputEvent.AddListenerTouchOrMouse(TouchOrMouseStart, TouchOrMouseChange, TouchOrMouseEnd);
	}

	void OnDisable()
	{
		isTouched = false;
		isDragging = false;
		InputEvent.RemoveListener(touchOrMouseListener);
	}

	void OnDestroy()
	{
		TrainPuzzleController.instance.UnRegisterTrain(this);
	}

	void Update()
	{
		// The tiles' trigger calls come at the start of a frame, so a drop that moved the train
		// is judged one frame later.
		if(dropPending && Time.frameCount > dropFrame)
		{
			dropPending = false;
			Drop();
		}
	}

	public void SetIsInventoryTrain(bool isInventory)
	{
		isInventoryTrain = isInventory;
	}

	public bool GetIsInventoryTrain()
	{
		return isInventoryTrain;
	}

	public int GetBlockCountForJson()
	{
		return blocks.Count;
	}

	/// <summary>
	/// Builds all blocks at once. size is the scale the loader then gives the train (twice the
	/// tile size), which the half-unit block length is made for.
	/// </summary>
	public void SetupTrainBlocks(int count, float size)
	{
		for(int i = 0; i < count; ++i)
		{
			AddTrainBlock();
		}
		AdjustBlocks();
	}

	public void AddTrainBlock()
	{
		if(scalingParent == null)
		{
			scalingParent = new GameObject("ScalingParent").transform;
			scalingParent.SetParent(transform, false);
		}
		GameObject blockObj = new GameObject("TrainBlock");
		blockObj.transform.SetParent(scalingParent);
		blockObj.transform.localScale = new Vector3(kBlockLength, kBlockLength, 1);
		// A little smaller than a tile, so a block resting on a tile overlaps only that one.
		BoxCollider2D box = blockObj.AddComponent<BoxCollider2D>();
		box.size = new Vector2(0.8f, 0.8f);
		blocks.Add(blockObj.AddComponent<TrainBlock>());
	}

	/// <summary>
	/// Lines the blocks up behind the head and sets their types: the first is the head, the last the
	/// tail (a one-block train is only a head).
	/// </summary>
	public void AdjustBlocks()
	{
		for(int i = 0; i < blocks.Count; ++i)
		{
			float behind = -i * kBlockLength;
			blocks[i].transform.localPosition = direction == TrainDirection.kTrainDirection_Horizontal ? new Vector3(behind, 0, 0) : new Vector3(0, behind, 0);
			blocks[i].type = TrainBlockType.kNormal;
		}
		if(blocks.Count > 0)
		{
			head = blocks[0];
			tail = blocks[blocks.Count - 1];
			tail.type = TrainBlockType.kTail;
			head.type = TrainBlockType.kHead;
		}
	}

	/// <summary>
	/// Leaves the tiles it stands on and goes back to where it was loaded.
	/// </summary>
	public void ResetToOriginalState()
	{
		if(isPlaced)
		{
			foreach(TrainBlock block in blocks)
			{
				block.GetSnapBlock().Vacate(block);
			}
			isPlaced = false;
		}
		isTouched = false;
		isDragging = false;
		dropPending = false;
		transform.localPosition = originalLocalPosition;
	}

	public void RemoveOptionsPanel()
	{
		optionsPanelOpen = false;
	}

	void TouchOrMouseStart(InputHandler handler)
	{
		if(dropPending)
		{
			return;
		}
		Vector3 wp = WorldPoint(handler);
		Collider2D hit = Physics2D.OverlapPoint(new Vector2(wp.x, wp.y));
		foreach(TrainBlock block in blocks)
		{
			if(block.GetComponent<Collider2D>() == hit)
			{
				isTouched = true;
				isDragging = false;
				touchStart = wp;
				offset = transform.position - wp;
				return;
			}
		}
	}

	void TouchOrMouseChange(InputHandler handler)
	{
		if(!isTouched || isPlaced)
		{
			return;
		}
		Vector3 wp = WorldPoint(handler);
		if(isDragging || Vector2.Distance(wp, touchStart) > kTapDistance)
		{
			isDragging = true;
			MoveTo(wp);
			UpdateBlockStates();
		}
	}

	void TouchOrMouseEnd(InputHandler handler)
	{
		if(!isTouched)
		{
			return;
		}
		isTouched = false;
		Vector3 wp = WorldPoint(handler);
		if(isDragging)
		{
			isDragging = false;
			if(MoveTo(wp))
			{
				dropPending = true;
				dropFrame = Time.frameCount;
			}
			else
			{
				Drop();
			}
		}
		else if(isPlaced)
		{
			ResetToOriginalState();
			if(TrainResetViaTapEvent != null)
			{
				TrainResetViaTapEvent(this);
			}
		}
		else if(!optionsPanelOpen)
		{
			optionsPanelOpen = true;
			if(TrainOptionsPanelCreatedEvent != null)
			{
				TrainOptionsPanelCreatedEvent(this);
			}
		}
	}

	void Drop()
	{
		UpdateBlockStates();
		foreach(TrainBlock block in blocks)
		{
			if(!block.GetCanSnap())
			{
				ResetToOriginalState();
				return;
			}
		}
		Vector2 snap = head.GetSnapDistance();
		transform.position += new Vector3(snap.x, snap.y, 0);
		foreach(TrainBlock block in blocks)
		{
			block.GetSnapBlock().Occupy(block);
		}
		isPlaced = true;
		RemoveOptionsPanel();
		if(TrainPlacedEvent != null)
		{
			TrainPlacedEvent(this);
		}
	}

	void UpdateBlockStates()
	{
		for(int i = 0; i < blocks.Count; ++i)
		{
			blocks[i].UpdateState(head, i, direction);
		}
	}

	// Keeps the grab offset and the train's depth; says whether the train moved.
	bool MoveTo(Vector3 wp)
	{
		Vector3 target = new Vector3(wp.x + offset.x, wp.y + offset.y, transform.position.z);
		bool moved = Vector3.Distance(target, transform.position) > 0.001f;
		transform.position = target;
		return moved;
	}

	Vector3 WorldPoint(InputHandler handler)
	{
		return Camera.main.ScreenToWorldPoint(((InputHandlerPointer)handler).currentPosition);
	}
}
