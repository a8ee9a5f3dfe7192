using UnityEngine;

/// <summary>
/// Marks a jigsaw piece; SpriteWorldBounds reads its SpriteRenderer.
/// </summary>
public class JigsawPuzzlePiece : MonoBehaviour
{
}
