using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One grid tile (the "TileBlock" prefab: a trigger collider and a sprite). It tells each
/// TrainBlock that enters or leaves it, and holds the blocks of placed trains that stand on it: at
/// most another train's tail and head share a tile.
/// </summary>
public class TileBlock : MonoBehaviour {

	public int Row { get; set; }
	public int Column { get; set; }

	// The state it was loaded with; a train standing on it does not change this.
	private TileBlockState loadedState = TileBlockState.kEmpty;
	private List<TrainBlock> occupants = new List<TrainBlock>();

	public bool IsStartTile {
		get { return loadedState == TileBlockState.kStart; }
	}

	public bool IsEndTile {
		get { return loadedState == TileBlockState.kFinish; }
	}

	// kOccupied while train blocks stand on it, otherwise the loaded state.
	public TileBlockState GetState()
	{
		return occupants.Count > 0 ? TileBlockState.kOccupied : loadedState;
	}

	// The loader's call. Trains standing on the tile use Occupy and Vacate instead.
	public void SetState(TileBlockState newState)
	{
		loadedState = newState;
	}

	/// <summary>
	/// The type of the train block on this tile. With none (an occupied tile of the level) or two
	/// (a tail and a head already joined here) it is kNormal, which no block may share.
	/// </summary>
	public TrainBlockType GetOccupiedState()
	{
		if(occupants.Count == 1)
		{
			return occupants[0].type;
		}
		return TrainBlockType.kNormal;
	}

	// The tile's scale, set by the loader, already gives its size.
	public void SetBlockSize(float size)
	{
	}

	/// <summary>
	/// Shows the state as the sprite's colour.
	/// </summary>
	public void UpdateState()
	{
		SpriteRenderer sprite = GetComponent<SpriteRenderer>();
		switch(GetState())
		{
		case TileBlockState.kOccupied:
			sprite.color = Color.gray;
			break;
		case TileBlockState.kStart:
			sprite.color = Color.green;
			break;
		case TileBlockState.kFinish:
			sprite.color = Color.red;
			break;
		default:
			sprite.color = Color.white;
			break;
		}
	}

	public void Occupy(TrainBlock block)
	{
		occupants.Add(block);
		UpdateState();
	}

	public void Vacate(TrainBlock block)
	{
		occupants.Remove(block);
		UpdateState();
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		TrainBlock block = other.GetComponent<TrainBlock>();
		if(block != null)
		{
			block.AddTileBlock(this);
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		TrainBlock block = other.GetComponent<TrainBlock>();
		if(block != null)
		{
			block.RemoveTileBlock(this);
		}
	}
}
