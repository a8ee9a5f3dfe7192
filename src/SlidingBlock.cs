/*
 * Lets the player drag a group of blocks that share a parent along one axis by touch, then snaps
 * them to the grid and updates the free-cell map kept by SlidingBlockManager. On touch start each
 * block records its grid cell, and the touched block asks the manager how far the group may move.
 * Moves shift the parent so every sibling follows. Release aligns the group, moves occupancy from
 * the old cells to the new ones and checks for a win.
 */
using UnityEngine;
using System;

public class SlidingBlock : MonoBehaviour {
	private GFRectGrid theGrid;
	private bool isTouched;
	private bool lockX;
	private bool lockY;
	private float minX;
	private float minY;
	private float maxX;
	private float maxY;
	Vector3 originalPosition = new Vector3();

	private SlidingBounds bounds;

	SlidingBlockManager manager;
	SlidingBlock[] siblings;
	bool didPlaySound;

	void Start()
	{
		theGrid = GameObject.Find("Grid").GetComponent<GFRectGrid>();
		manager = GameObject.Find("Grid").GetComponent<SlidingBlockManager>();
		manager.PieceFilled(theGrid.WorldToGrid(transform.position));
		// siblings holds every SlidingBlock under the same parent, this one included, and they all
		// move together.
		siblings = transform.gameObject.transform.parent.GetComponentsInChildren<SlidingBlock>();
	}

	void Update()
	{
		if(Input.touchCount > 0)
		{
			TouchPhase phase = Input.GetTouch(0).phase;
			if(phase == TouchPhase.Began)
			{
				Vector3 touchPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touchPosition = new Vector2(touchPoint.x, touchPoint.y);
				// This runs for every block on any touch start, not only the touched one, so each
				// sibling's originalPosition is its pre-drag cell when release empties it.
				originalPosition = theGrid.WorldToGrid(transform.position);
				if(this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPosition))
				{
					isTouched = true;
					bounds = manager.FindClampForMultipiece(siblings, this);
					didPlaySound = false;
				}
			}
			else
			{
				if(!isTouched)
					return;


				if(phase == TouchPhase.Moved)
				{
					Vector2 delta = Input.GetTouch(0).deltaPosition;
					// The axis is chosen on the first move by the larger delta component and held
					// until release, so only that coordinate follows the finger.
					if(!lockX && !lockY)
					{
						if(Math.Abs(delta.x) > Math.Abs(delta.y))
							lockX = true;
						else
							lockY = true;
					}

					Vector3 touchPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					float x = lockX ? touchPoint.x : transform.position.x;
					float y = lockY ? touchPoint.y : transform.position.y;
					x = Mathf.Clamp(x, bounds.minX , bounds.maxX);
					y = Mathf.Clamp(y, bounds.minY, bounds.maxY);

					Vector3 newTarget =  new Vector3(x,
						y,
						0);
					Vector3 vectorDifference = newTarget - transform.position;
					Debug.Log("Vector difference " + vectorDifference.magnitude);
					if(!didPlaySound && vectorDifference.magnitude > 0.1f)
					{
						manager.gameObject.GetComponent<AudioSource>().enabled = true;
						didPlaySound = true;
					}
					gameObject.transform.parent.position += vectorDifference;
				}
				else if(phase == TouchPhase.Canceled || phase == TouchPhase.Ended)
				{
					manager.gameObject.GetComponent<AudioSource>().enabled = false;
					bool movingParent = false;
					// The first sibling's snap offset is applied to the parent and then taken back
					// from that sibling, so it ends aligned while the others shift by the same
					// offset before being aligned themselves.
					foreach(SlidingBlock sib in siblings)
					{
						if(!movingParent)
						{
							Vector3 oldPosition = sib.transform.position;
							theGrid.AlignTransform(sib.transform);
							Vector3 vectorDifference = sib.transform.position - oldPosition;
							gameObject.transform.parent.position += vectorDifference;
							sib.transform.position = sib.transform.position - vectorDifference;

							movingParent = true;
						}
						else
						{
							theGrid.AlignTransform(sib.transform);
						}
						manager.PieceEmpty(sib.originalPosition);
					}
					// Filling runs in a second loop so that emptying one sibling's old cell cannot
					// clear a cell another sibling has just moved into.
					foreach(SlidingBlock sib in siblings)
					{
						manager.PieceFilled(theGrid.WorldToGrid(sib.transform.position));
					}
					isTouched = false;
					lockX= false;
					lockY = false;
					manager.CheckIfWin();

					Debug.Log("new position "+ transform.position);
				}
			}
		}
	
	}

	public void UpdatePieceFilled()
	{
		manager.PieceFilled(theGrid.WorldToGrid(transform.position));
	}
	
}
public class SlidingBounds
{
	public float maxX;
	public float minX;
	public float minY;
	public float maxY;

	public SlidingBounds(GFRectGrid grid)
	{
		Vector3 firstCellCenter = new Vector3(0.5f, 0.5f);
		Vector3 lastCellCenter = new Vector3(grid.renderTo.x - 0.5f, grid.renderTo.y - 0.5f);
		maxX = grid.GridToWorld(lastCellCenter).x;
		minX = grid.GridToWorld(firstCellCenter).x;
		maxY = grid.GridToWorld(lastCellCenter).y;
		minY = grid.GridToWorld(firstCellCenter).y;
	}
}
