using UnityEngine;

/// <summary>
/// Scales its object uniformly from the scale it had on the first Scale call, keeping its x:y
/// ratio. scaleUp is set by the puzzle root and the launcher when they are at full size or larger;
/// until then Scale never enlarges an object.
/// </summary>
public class AspectRatioScaler : MonoBehaviour {

	public static bool scaleUp;

	private bool hasOriginalScale;
	private Vector3 originalScale;

	public void Scale(float size)
	{
		if(!hasOriginalScale)
		{
			originalScale = transform.localScale;
			hasOriginalScale = true;
		}
		float factor = scaleUp ? size : Mathf.Min(size, 1f);
		transform.localScale = new Vector3(originalScale.x * factor, originalScale.y * factor, originalScale.z);
	}
}
