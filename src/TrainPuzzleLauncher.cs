/*
 * On start, enables AspectRatioScaler up-scaling when both this object's x and y scales are at
 * least 1, then spawns the puzzle prefab scaled beneath it.
 */
using UnityEngine;

public class TrainPuzzleLauncher : MonoBehaviour {
	public GameObject puzzlePrefab;

	void Start() 
	{
		if(transform.localScale.x >= 1) 
		{
			if(transform.localScale.y >= 1) 
			{
				AspectRatioScaler.scaleUp = true;
			}
		}
		GameObject gameObj = Instantiate(puzzlePrefab);
		AspectRatioScaler defaultAR = gameObj.AddComponent<AspectRatioScaler>();
		gameObj.transform.SetParent(transform);
		defaultAR.Scale(1f);
	}
}
