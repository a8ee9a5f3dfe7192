using UnityEngine;
using System.Collections.Generic;

public static class MasterMindUtility  {

	public const int passwordLength=4;


	/// <summary>
	/// Returns numbersRequired distinct values from startingNumber up to startingNumber +
	/// totalNumbers - 1, drawn without replacement. numbersRequired must not exceed the
	/// total. (0,6,4) gives four distinct values in 0..5.
	/// </summary>
	public static List<int> GenrateTheRandomList(int startingNumber,int totalNumbers,int numbersRequired){//(0,6,4)
		List<int> candidates = new List<int> ();
		List<int> answerList = new List<int> ();
		for (int i = 0; i < totalNumbers; i++) {
			candidates.Add (startingNumber);
			startingNumber++;
		}

		for (int i = 0; i < numbersRequired; i++) {

			// The int overload of Random.Range excludes its upper bound.
			int n=Random.Range (0, candidates.Count);
			answerList.Add (candidates [n]);
			candidates.RemoveAt (n);
		}
		return answerList;
	}
}
