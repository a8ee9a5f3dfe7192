using UnityEngine;

/// <summary>
/// The sheet view. Each tap switches it between its normal scale and enlargedScale.
/// </summary>
public class PaperZoomBehaviour : MonoBehaviour {

	public bool isEnlarged;
	public Vector3 enlargedScale = new Vector3(2f, 2f, 1f);

	private Vector3 normalScale;

	void Start()
	{
		normalScale = transform.localScale;
	}

	public void PaperTapped()
	{
		isEnlarged = !isEnlarged;
		transform.localScale = isEnlarged ? enlargedScale : normalScale;
	}
}
