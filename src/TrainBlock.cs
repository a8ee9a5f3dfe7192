/*
 * Tracks which grid tile one block of a train would snap to, and whether that tile may be taken.
 * The head block picks the nearest of the tiles it overlaps. Every other block is placed by an
 * offset from the head's chosen tile, counted by its bogey number along the train's direction.
 * Those blocks are recomputed only while the head can snap. Tail blocks may share a tile held by a
 * head block, so two trains can join end to end.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class TrainBlock : MonoBehaviour {

	[SerializeField]
	private List<TileBlock> overlappingBlocks;
	[SerializeField]
	private bool canSnap;
	private TileBlock snappingBlock;
	public TrainBlockType type = TrainBlockType.kNormal;

	public void AddTileBlock(TileBlock block)
	{
		overlappingBlocks.Add(block);
	}

	public void RemoveTileBlock(TileBlock block)
	{
		overlappingBlocks.Remove(block);
	}

	/// <summary>
	/// Identifies the head by comparing transforms. When the head cannot snap, non-head blocks keep
	/// the tile and flag from their last update.
	/// </summary>
	public void UpdateState(TrainBlock head, int bogeyNumber, TrainDirection trainDirection)
	{
		if(transform == head.transform) 
		{
			UpdateHeadState();
		}
		else if(type == TrainBlockType.kTail) 
		{
			if(head.GetCanSnap()) 
			{
				UpdateTailState(head, bogeyNumber, trainDirection);
			}
		}
		else
		{
			if(head.GetCanSnap()) 
			{
				UpdateNormalState(head, bogeyNumber, trainDirection);
			}
		}
	}

	public bool GetCanSnap()
	{
		return canSnap;
	}

	public TileBlock GetSnapBlock()
	{
		return snappingBlock;
	}

	/// <summary>
	/// Gives the x and y offset from this block to its snap tile, or zero when it cannot snap.
	/// </summary>
	public Vector2 GetSnapDistance()
	{
		Vector2 ret = Vector2.zero;
		if(canSnap)
		{
			ret = snappingBlock.transform.position - transform.position;
		}
		return ret;
	}
		
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Picks the nearest overlapping tile; on equal distances IndexOf keeps the earlier one. The
	/// head may snap onto a free tile or onto one occupied by a tail block.
	/// </summary>
	void UpdateHeadState()
	{
		if(overlappingBlocks.Count > 0) 
		{
			if(overlappingBlocks.Count == 1)
			{
				snappingBlock = overlappingBlocks[0];
			}
			else 
			{
				List<float> distances = new List<float>();
				for(int i = 0; i < overlappingBlocks.Count; ++i)
				{
					distances.Add(Vector2.Distance(this.transform.position, overlappingBlocks[i].transform.position));
				}
				int MinIndex = distances.IndexOf(distances.Min());
				snappingBlock = overlappingBlocks[MinIndex];
			}
		}
		else
		{
			snappingBlock = null;
		}

		//Set canSnap
		if(snappingBlock != null)
		{
			if(snappingBlock.GetState() != TileBlockState.kOccupied) 
			{
				canSnap = true;
			}
			else if(snappingBlock.GetState() == TileBlockState.kOccupied && snappingBlock.GetOccupiedState() == TrainBlockType.kTail)
			{
				canSnap = true;
			}
			else 
			{
				canSnap = false;
			}
		}
		else
		{
			canSnap = false;
		}
	}


	/// <summary>
	/// Example: for a horizontal train with the head on row 4 column 6, bogey 2 gives row 4 column
	/// 4; for a vertical train it gives row 2 column 6. An off-grid cell yields null from
	/// GetTileBlock, so the block cannot snap, and an occupied tile also blocks it.
	/// </summary>
	void UpdateNormalState(TrainBlock head, int bogeyNumber, TrainDirection trainDirection)
	{
		int row = 0;
		int col = 0;
		if(trainDirection == TrainDirection.kTrainDirection_Horizontal)
		{
			row = head.GetSnapBlock().Row;
			col = head.GetSnapBlock().Column - bogeyNumber;
		}
		else if(trainDirection == TrainDirection.kTrainDirection_Vertical)
		{
			row = head.GetSnapBlock().Row - bogeyNumber;
			col = head.GetSnapBlock().Column;
		}
		snappingBlock = TrainPuzzleController.instance.GetTileBlock(row, col);

		if(snappingBlock != null)
		{
			if(snappingBlock.GetState() == TileBlockState.kOccupied)
			{
				canSnap = false;
			}
			else 
			{
				canSnap = true;
			}
		}
		else
		{
			canSnap = false;
		}
	}

	void UpdateTailState(TrainBlock head, int bogeyNumber, TrainDirection trainDirection)
	{
		int row = 0;
		int col = 0;
		if(trainDirection == TrainDirection.kTrainDirection_Horizontal)
		{
			row = head.GetSnapBlock().Row;
			col = head.GetSnapBlock().Column - bogeyNumber;
		}
		else if(trainDirection == TrainDirection.kTrainDirection_Vertical)
		{
			row = head.GetSnapBlock().Row - bogeyNumber;
			col = head.GetSnapBlock().Column;
		}
		snappingBlock = TrainPuzzleController.instance.GetTileBlock(row, col);

		if(snappingBlock != null)
		{
			// Unlike a normal block, a tail may sit on an occupied tile when the occupant is a
			// head block.
			if(snappingBlock.GetState() == TileBlockState.kOccupied && snappingBlock.GetOccupiedState() != TrainBlockType.kHead)
			{
				canSnap = false;
			}
			else 
			{
				canSnap = true;
			}
		}
		else
		{
			canSnap = false;
		}
	}
}
