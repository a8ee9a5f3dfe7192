/*
 * Tracks which cells of a 14 by 14 board are free, works out how far a group of blocks may slide,
 * and detects the win. levelMatrix is indexed by grid x then grid y, with true meaning empty.
 * Blocks mark their cells filled when placed, and on release empty their old cells and then fill
 * the new ones. CheckIfWin fires the "won" event once the centre is clear.
 */
using UnityEngine;
using System;

public class SlidingBlockManager : MonoBehaviour
{

	const int kRows = 14;
	const int kColumns = 14;
	GFRectGrid grid;
	
	// this matrix is the one that is updated as pieces are moved around the screen.
	bool[,] levelMatrix; 

	void Awake()
	{
		// Awake runs before any block's Start in the scene, so the matrix exists when the blocks
		// first report their cells.
		grid = GetComponent<GFRectGrid>();
		SetupLevelMatrix();
	}

	void ResetPuzzle()
	{
		SetupLevelMatrix();
		Transform[] allTransforms = gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform tn in allTransforms)
		{
			if(tn.gameObject.name.Equals("zMultiobject"))
			{
				PlayMakerFSM fsm = tn.gameObject.GetComponent<PlayMakerFSM>();
				// Each group parent is put back at the local position stored in its PlayMaker
				// variable before the blocks re-register their cells below.
				tn.localPosition = fsm.FsmVariables.GetFsmVector3("originalPosition").Value;
			}
		}
		SlidingBlock[] slidingBlocks = gameObject.GetComponentsInChildren<SlidingBlock>();
		foreach(SlidingBlock sb in slidingBlocks)
		{
			sb.UpdatePieceFilled();
		}

	}

	void SetupLevelMatrix()
	{
		levelMatrix = new bool[kRows,kColumns];
		for(int i = 0; i < kRows;i++)
		{
			for(int j = 0; j < kColumns;j++)
			{
				levelMatrix[i, j] = true;
			}
		}

	}
	public void PieceFilled(Vector3 newPosition)
	{
		levelMatrix[(int)newPosition.x, (int)newPosition.y] = false;
	}
	public void PieceEmpty(Vector3 originalPosition)
	{
		levelMatrix[(int)originalPosition.x, (int)originalPosition.y] = true;
	}
	public SlidingBounds  FindClampForMultipiece(SlidingBlock[] multiPiece, SlidingBlock selectedBlock)
	{
		SlidingBounds bounds = new SlidingBounds(grid);

		// this matrix is the one that is updated as pieces are moved around the screen.
		bool[,] matrix = levelMatrix;

		// first we change the falses back to trues for the screens that are currently being used
		foreach(SlidingBlock multi in multiPiece)
		{
			// matrix is the same array as levelMatrix, so marking the group's own cells empty here
			// changes the shared state; the release handler later fills the cells again.
			Vector3 multipiecePosition = grid.WorldToGrid(multi.transform.position);
			matrix[(int)multipiecePosition.x, (int)multipiecePosition.y] = true;
		}
		Debug.Log("levelmatrix" + Helper.MatrixToString(matrix));
		// Starting each limit at 14 lets Mathf.Min take the first block's counts, so the group
		// moves only as far as its most blocked member.
		int left = kRows;
		int right = kRows;
		int up = kColumns;
		int down = kColumns;
		foreach(SlidingBlock multi in multiPiece)
		{
			Vector3 multipiecePosition = grid.WorldToGrid(multi.transform.position);
			int multiX = (int)multipiecePosition.x; //current
			int multiY = (int)multipiecePosition.y; //current
			int rightPath = 0;
			int leftPath = 0;
			int upPath = 0;
			int downPath = 0;


			// Each scan counts consecutive empty cells outward from the block and stops at the
			// first filled cell or the board edge; a block at x 3 with x 4 and 5 empty and x 6
			// filled gets rightPath 2.
			for(int row = multiX + 1; row < matrix.GetLength(0); row++)
			{
				bool pathOpen = matrix[row, multiY];
				if(pathOpen)
				{
					rightPath++;
				}
				else
				{
					break;
				}
			}

			for(int column = multiY + 1; column < matrix.GetLength(1); column++)
			{
				bool pathOpen = matrix[multiX, column];
				if(pathOpen)
				{
					upPath++;
				}
				else 
				{
					break;
				}
			}

			for(int row = multiX - 1; row >= 0; row--)
			{
				bool pathOpen = matrix[row, multiY];
				if(pathOpen)
				{
					leftPath++;
				}
				else
				{
					break;
				}
			}
			for(int column = multiY - 1; column >= 0; column--)
			{
				bool pathOpen = matrix[multiX, column];
				if(pathOpen)
				{
					downPath++;
				}
				else
				{
					break;
				}
			}
			
			right = Mathf.Min(rightPath, right);
			left = Mathf.Min(leftPath,left);
			down = Mathf.Min(downPath, down);
			up = Mathf.Min(upPath, up);

		}
		//this is the clamp where this single piece can be place in a mutipiece setting
		Vector3 currentBlockPosition = grid.WorldToGrid(selectedBlock.transform.position);
		//grid space
		Vector3 rightVector = new Vector3(currentBlockPosition.x + right, 0,0);
		Vector3 leftVector = new Vector3(currentBlockPosition.x - left, 0, 0);
		Debug.Log(" up vector" + rightVector + " left vector " + leftVector);

		// Limits are measured from the touched block: grid x 3.5 with right 2 gives maxX as the
		// world x of grid x 5.5, and up and down work the same way on y.
		bounds.maxX = grid.GridToWorld(new Vector3(currentBlockPosition.x + right, 0, 0)).x;
		bounds.maxY = grid.GridToWorld(new Vector3(0, currentBlockPosition.y + up, 0)).y;
		bounds.minX = grid.GridToWorld(new Vector3(currentBlockPosition.x - left, 0, 0)).x;
		bounds.minY = grid.GridToWorld(new Vector3(0, currentBlockPosition.y - down, 0)).y;
		Debug.Log("Bounds. MaxX: " + bounds.maxX + " maxY: " + bounds.maxY + " minX " + bounds.minX + " minY " + bounds.minY);

		return bounds;
	}

	public void CheckIfWin()
	{
		bool victory = true;
		// Winning needs every cell with x and y from 4 to 9, a 6 by 6 centre block, to be empty.
		for(int row = 4; row <= 9;row++)
		{
			for(int col = 4; col <= 9; col++)
			{
				bool cellEmpty = levelMatrix[row, col];
				if(!cellEmpty)
				{
					victory = false;
					break;
				}
			}
		}
		if(victory == true)
		{
			PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
			Transform[] allTransforms = GetComponentsInChildren<Transform>();
			foreach(Transform tn in allTransforms)
			{
				// A disabled collider is not returned by Physics2D.OverlapPoint, so no further
				// drag can start.
				if(tn.gameObject.name.Equals("block"))
				{
					BoxCollider2D blockCollider = tn.gameObject.GetComponent<BoxCollider2D>();
					if(blockCollider != null)
						blockCollider.enabled = false;
				}

			}

			fsm.SendEvent("won");
		}
	}

}
