/*
 * Shows the revealed code, one sprite per position by index.
 */
using UnityEngine;
using TMPro;

public class MasterMindLostScreen : MonoBehaviour {
	public SpriteRenderer[] Password;
	
	public void SetCode(Sprite sp, int index)
	{
		Password [index].sprite = sp;
	}
	
}
