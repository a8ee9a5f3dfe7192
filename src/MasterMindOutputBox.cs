/*
 * Holds one guess row: up to four distinct symbols with their sprites, plus the three result
 * texts. The controller fills and clears it.
 */
using UnityEngine;
using TMPro;

public class MasterMindOutputBox : MonoBehaviour {

	/// <summary>
	/// Number of symbols entered, and also the next free slot; runs from 0 to 4.
	/// </summary>
	public int count;	
	public SpriteRenderer [] outputOptions = new SpriteRenderer[MasterMindUtility.passwordLength];
	public MasterMindPassword[] EnteredPassword= new MasterMindPassword[MasterMindUtility.passwordLength]; // manage masterMind password corresponding to letter in input box
	public TextMeshPro [] outputResult = new TextMeshPro[3] ;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void SetPasswordLetter(Sprite letter,MasterMindPassword ch){
		// A symbol already in the row, or a fifth one, is ignored.
		if (!ContainCharacter (ch)&& count<MasterMindUtility.passwordLength) {
			outputOptions [count].sprite = letter;
			EnteredPassword [count] = ch;
			count++;
		}
		
	}

	public void RemoveEnterCharacterOfPassword(){
		if (count > 0) {
			count--;
			
			outputOptions [count].sprite = null;
			// MasterMindPassword.NULL marks an empty slot.
			EnteredPassword [count] = MasterMindPassword.NULL;
		}
	}

	/// <summary>
	/// Text slots: 0 is right in place, 1 is misplaced, 2 is wrong.
	/// </summary>
	public void SetResult(string right,string rightButWrongPlace,string wrong){
		outputResult [0].text = right;
		outputResult [1].text = rightButWrongPlace;
		outputResult [2].text = wrong;
	}

	public int GetCount(){
		return count;
	}

	public void Reset(){
		outputResult [0].text = string.Empty;
		outputResult [1].text = string.Empty;
		outputResult [2].text = string.Empty;
		for (int i = 0; i < MasterMindUtility.passwordLength; i++) {
			outputOptions [i].sprite = null;
			EnteredPassword [i] = MasterMindPassword.NULL;
		}
		count = 0;
	}

	public void ChangePassowrdChatarcters(Sprite sp ,int index){
		outputOptions [index].sprite = sp;
	}

	


	/// <summary>
	/// Looks only at the first count slots, so cleared slots never block a symbol.
	/// </summary>
	bool  ContainCharacter(MasterMindPassword ch){
		bool found = false;
		for (int i = 0; i < count; i++) {
			if (EnteredPassword [i] == ch) {
				found = true;
				break;
			}
		}
		return found;
	}



}
