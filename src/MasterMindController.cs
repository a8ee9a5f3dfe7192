/*
 * Runs a Mastermind round. Start draws a four-symbol code with no repeats from six symbols and
 * clears the input boxes. Key presses arrive at InputKeyPressed and edit the box at currentBox.
 * Enter on a full box scores it with CheckingPass, which consumes two index lists shared with its
 * helpers. CheckWinCondition shows the score, then reports a win, moves to the next box or, once
 * every box is used, shows the code and restarts.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MasterMindController: MonoBehaviour {

	public int currentBox=0;
	private List<int>  randomPassword=new List<int>();
	private List<int>  arrayOfIndexesOfPassword= new List<int>();
	private List<int>  arrayOfIndexesOfUserEnteredPassword= new List<int>();
	public Sprite[] passwordCharacters= new Sprite[6];
	public Sprite[] passwordCharactersInRed= new Sprite[6];
	/// <summary>
	/// Symbols are MasterMindPassword values cast from 0 to 5, and those values also index both
	/// sprite arrays.
	/// </summary>
	public MasterMindPassword[] password = new MasterMindPassword[MasterMindUtility.passwordLength]; 
	public MasterMindOutputBox[] inputBoxes;
	public bool isTouchAvaible= true;
	public MasterMindLostScreen lostScreen;
	public AudioClip keySound;
	public AudioClip errorSound;

	int right,wrong,rightButWrongPlace;

	public PlayMakerFSM sendWonEvent;

	void Start () {
		GeneratePassword ();
		ResetBoxes ();
	}

	void GeneratePassword(){

		randomPassword.Clear ();
		randomPassword=MasterMindUtility.GenrateTheRandomList(0, 6, MasterMindUtility.passwordLength);
		for(int i = 0; i < MasterMindUtility.passwordLength; i ++)
			password [i] = (MasterMindPassword)randomPassword [i];
	}


	public void InputKeyPressed(MasterMindPassword key,MasterMindKeyType option){
		Helper.PlayAudioIfSoundOn (keySound);
		switch (option) {
		case MasterMindKeyType.Password:
			inputBoxes [currentBox].SetPasswordLetter (passwordCharacters [(int)key], key);
			break;
		case MasterMindKeyType.Del:
			inputBoxes [currentBox].RemoveEnterCharacterOfPassword ();
			break;
		case MasterMindKeyType.Enter:
			// count above 3 means all four slots are filled.
			if (inputBoxes [currentBox].count > 3) {
				CheckingPass ();
			} else {
				Debug.Log (" please enter the passowrd ");
			}
			break;

		}

	}



	/// <summary>
	/// Scores by walking the guess positions in order. For code 2,0,5,1 against guess 2,5,3,0:
	/// position 0 matches (right 1); 5 is found at code position 2 (misplaced 1); 3 is nowhere
	/// (wrong 1); 0 is found at code position 1 (misplaced 2).
	/// </summary>
	void CheckingPass(){
		right = 0;
		wrong = 0;
		rightButWrongPlace = 0;
		AddingIndexesInArray ();



		// Every pass removes at least the first guess index, so the loop ends after at most four
		// passes.
		while (arrayOfIndexesOfUserEnteredPassword.Count > 0) {

			// when user entered password given by system - right order
			bool noIndexFound = false;
			if (arrayOfIndexesOfPassword.Contains (arrayOfIndexesOfUserEnteredPassword [0])) {
				if (inputBoxes [currentBox].EnteredPassword [arrayOfIndexesOfUserEnteredPassword [0]] == password [arrayOfIndexesOfUserEnteredPassword [0]]) {
					right++;
					arrayOfIndexesOfPassword.Remove (arrayOfIndexesOfUserEnteredPassword [0]);
					arrayOfIndexesOfUserEnteredPassword.RemoveAt(0);

			

				} else {
					noIndexFound = true;
				}
			} else {
				noIndexFound = true;
			}

			//when user entered password is right but order if wrong
			if (noIndexFound) {
				// Groups this position with later guess positions holding the same symbol, so they
				// are scored and removed together.
				List<int> characterIndexList = GetTheCharacters (arrayOfIndexesOfUserEnteredPassword [0]);
				int indexRight = 0;
				if (characterIndexList.Count > 1) {
					for (int i = 0; i < characterIndexList.Count; i++) {

						if (inputBoxes[currentBox].EnteredPassword [characterIndexList [i]] == password [characterIndexList [i]]) {
							indexRight = 1;
							right++;
							// One member of the group is right in place, and the rest of the group
							// counts as wrong.
							wrong = wrong + characterIndexList.Count - 1;
							arrayOfIndexesOfPassword.Remove (characterIndexList [i]);
							break;
						}
					}
				}

				if (indexRight > 0) {
					for (int i = 0; i < characterIndexList.Count; i++) {
						arrayOfIndexesOfUserEnteredPassword.Remove (characterIndexList [i]);
					}
					characterIndexList.Clear ();
				} else if (CheckingCharacterInArray (ref arrayOfIndexesOfPassword, arrayOfIndexesOfUserEnteredPassword [0])) {

					// The symbol exists at an unclaimed code position, which
					// CheckingCharacterInArray has just removed. One group member counts as
					// misplaced and the others as wrong.
					if (characterIndexList.Count > 0) {
						for (int i = 0; i < characterIndexList.Count; i++) {
							arrayOfIndexesOfUserEnteredPassword.Remove (characterIndexList [i]);
						}
						rightButWrongPlace++;
						wrong = wrong + characterIndexList.Count - 1;
						characterIndexList.Clear ();
					} else {
						rightButWrongPlace++;
					}


				} else {
					if (characterIndexList.Count > 0) {
						wrong = wrong + characterIndexList.Count;
					}

					for (int i = 0; i < characterIndexList.Count; i++) {
						arrayOfIndexesOfUserEnteredPassword.Remove (characterIndexList [i]);
					}
					characterIndexList.Clear ();
				}

			}



		}


		CheckWinCondition ();

	}


	/// <summary>
	/// Returns index plus each later position in the current box holding the same symbol, so the
	/// list is never empty.
	/// </summary>
	List<int> GetTheCharacters(int index){
		MasterMindPassword ch =inputBoxes [currentBox].EnteredPassword [index];
		List<int> list = new List<int> ();
		list.Add (index);
		for (int i = index + 1; i < MasterMindUtility.passwordLength; i++) {
			if (inputBoxes [currentBox].EnteredPassword [i] == ch) {
				list.Add (i);
			}
		}
		return list;
	}



	/// <summary>
	/// Both lists start as 0 to 3, and CheckingPass strikes indexes out as positions are scored.
	/// </summary>
	void AddingIndexesInArray(){
		arrayOfIndexesOfPassword.Clear ();
		arrayOfIndexesOfUserEnteredPassword.Clear ();
		for (int i = 0; i < MasterMindUtility.passwordLength; i++) {
			arrayOfIndexesOfPassword.Add (i);
			arrayOfIndexesOfUserEnteredPassword.Add (i);
		}
	}


	/// <summary>
	/// Finds the first remaining code position holding the guess symbol at index and removes it
	/// from list, so two guess positions never claim the same code position.
	/// </summary>
	bool CheckingCharacterInArray(ref List<int> list,int index){
		bool characterFound = false;
		for (int i = 0; i < list.Count; i++) {
			if (inputBoxes[currentBox].EnteredPassword [index] == password [list [i]]) {
				list.RemoveAt (i);
				characterFound = true;
				break;
			}
		}
		return characterFound;

	}


	#region Result
	void ResetBoxes(){
		for (int i = 0; i < inputBoxes.Length; i++)
			inputBoxes [i].Reset ();
	}

	void ShowLostScreen(){
	    Helper.PlayAudioIfSoundOn(errorSound);
		for (int i = 0; i < MasterMindUtility.passwordLength; i++) {
			lostScreen.SetCode (passwordCharactersInRed [(int)password [i]],i);
		}
		lostScreen.gameObject.SetActive (true);
		// ResetAll is called by name after two seconds, so renaming it breaks the restart.
		Invoke ("ResetAll", 2.0f);
	}

	void ChangePasswordCharacters(){
		for (int i = 0; i < MasterMindUtility.passwordLength; i++) {
			inputBoxes [currentBox].ChangePassowrdChatarcters (passwordCharactersInRed [(int)password [i]],i);
		}
	}

	void ResetAll(){
		lostScreen.gameObject.SetActive (false);
		currentBox = 0;
		GeneratePassword ();
		ResetBoxes ();
		isTouchAvaible = true;
	}

	void CheckWinCondition(){
		inputBoxes [currentBox].SetResult (right.ToString (), rightButWrongPlace.ToString (), wrong.ToString ());

		// On a win currentBox is not advanced, so the loss check below fires only after a miss on
		// the last box.
		if (right == MasterMindUtility.passwordLength) {
			Debug.Log ("yahooo you win ");
			ChangePasswordCharacters ();
			isTouchAvaible = false;
			if (sendWonEvent != null) {
				sendWonEvent.SendEvent ("won");
			}
		} else {
			currentBox++;
		}
		if (currentBox >= inputBoxes.Length) {
			Debug.Log (" you lose the game");
			isTouchAvaible = false;
			ShowLostScreen ();
		}
	}

	#endregion
}
