/*
 * Works out a sprite's world-space left, right, top and bottom edges from its renderer and can log
 * them. A jigsaw piece is handled by finding its SpriteRenderer and passing that on.
 */
using UnityEngine;

public class SpriteWorldBounds
{
	public float leftBounds;
	public float rightBounds;
	public float topBounds;
	public float downBounds;
	
	void Start()
	{
	}
	
	public static SpriteWorldBounds GetWorldBounds(JigsawPuzzlePiece jigsawPiece)
	{
		// Reads the SpriteRenderer on the piece's GameObject and hands it to the renderer
		// overload.
		SpriteRenderer spriteRenderer = jigsawPiece.gameObject.GetComponent<SpriteRenderer>();
		return GetWorldBounds(spriteRenderer);
	}
	
	public static SpriteWorldBounds GetWorldBounds(SpriteRenderer spriteRenderer)
	{
		SpriteWorldBounds spriteWorldBounds = new SpriteWorldBounds();

		Vector3 pos = spriteRenderer.transform.position;
		// Each edge is the transform position plus or minus half the bounds size; e.g. x 2 with
		// extents.x 0.5 gives left 1.5 and right 2.5.
		spriteWorldBounds.leftBounds = pos.x - spriteRenderer.bounds.extents.x;
		spriteWorldBounds.rightBounds = pos.x + spriteRenderer.bounds.extents.x;
		spriteWorldBounds.topBounds = pos.y + spriteRenderer.bounds.extents.y;
		spriteWorldBounds.downBounds = pos.y - spriteRenderer.bounds.extents.y;
		
		return spriteWorldBounds;
	}
	
	public static void LogBounds(SpriteWorldBounds spriteWorldBounds)
	{
		Debug.Log("Left " + spriteWorldBounds.leftBounds + 
		          " right " + spriteWorldBounds.rightBounds +
		          " up " + spriteWorldBounds.topBounds +
		          " down " + spriteWorldBounds.downBounds);
	}
}
