/*
 * Plays a named dialogue scene line by line through the PlayMaker FSM on this object. startScene
 * fetches the scene's array of line dictionaries from DialogueManager, swaps sprite names for the
 * Sprite fields here and shows the first line; each later nextLine call shows the next one, and a
 * call past the end deactivates the dialogue and stores 1 under the scene name in PlayerPrefs. For
 * each line an optional sound is played, the text and portrait are placed by alignment, and the
 * dictionary is handed to the FSM with the dialogue event.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;

[RequireComponent(typeof (AudioSource))]
public class DialogueContainer : MonoBehaviour
{

	private const string portrait = "portrait";
	private const string dialogue = "dialogue";
	private const string sprite = "sprite";


	private int currentLine = 0;

	private Dictionary<string, object>[] sceneArray = new Dictionary<string, object>[0];
	private string currentSceneName;

	public Sprite Kate;
	public Sprite KateSerious;
	public Sprite KateYoung;
	public Sprite Sylvia;
	public Sprite SylviaYoung;
	public Sprite Bill;
	public Sprite Carla;
	public Sprite Lansky;
	public Sprite Jacob;
	public Sprite Penny;
	public Sprite Romeo;
	public Sprite ReceptionistTired;
	public Sprite ReceptionistAwake;

	public Transform DialogueTextTransform;
	public Transform CharacterSpriteTransform;


	private AudioSource audioPlayer;


	void Start()
	{
		Debug.Log ("Creating dialogue manager");
		if (DialogueManager.Instance == null) {
			Debug.LogError ("DialogueManager not initialized");
		}
		audioPlayer = GetComponent<AudioSource>();

	}

	public void startScene(string sceneName)
	{

		currentSceneName = sceneName;
		DialogueManager.Instance.master.TryGetValue (sceneName, out sceneArray);
		if (sceneArray != null) {
			// Names are replaced inside the dictionaries the array refers to, so a scene started
			// again finds Sprites already there and the as-cast skips them.
			foreach ( Dictionary<string, object> dict in sceneArray) {
				object tmpo = null;
				dict.TryGetValue(sprite, out tmpo);
				Sprite tmps = tmpo as Sprite;
				if (tmpo != null && tmps == null) {
					string tmp = (string)tmpo;
					if (tmp.Equals ("Kate")) {
						dict [sprite] = Kate;
					} else if (tmp.Equals ("Bill")) {
						dict [sprite] = Bill;
					} else if (tmp.Equals ("Carla")) {
						dict [sprite] = Carla;
					} else if (tmp.Equals ("Jacob")) {
						dict [sprite] = Jacob;
					} else if (tmp.Equals ("Lansky")) {
						dict [sprite] = Lansky;
					} else if (tmp.Equals ("Penny")) {
						dict [sprite] = Penny;
					} else if (tmp.Equals ("Romeo")) {
						dict [sprite] = Romeo;
					} else if (tmp.Equals ("Sylvia")) {
						dict [sprite] = Sylvia;
					} else if (tmp.Equals ("KateYoung")) {
						dict [sprite] = KateYoung;
					} else if (tmp.Equals ("KateSerious")) {
						dict [sprite] = KateSerious;
					} else if (tmp.Equals ("SylviaYoung")) {
						dict [sprite] = SylviaYoung;
					} else if (tmp.Equals ("ReceptionistTired")) {
						dict [sprite] = ReceptionistTired;
					} else if (tmp.Equals ("ReceptionistAwake")) {
						dict [sprite] = ReceptionistAwake;
					} else {
						Debug.Log ("No sprite for: " + tmp);
					}
				}
			}
		} else {
			// An unknown scene has no lines, so the dialogue ends at once.
			sceneArray = new Dictionary<string, object>[0];
		}


		currentLine = 0;
		nextLine ();
		Debug.Log ("Scene is " + sceneArray + " name " + sceneName);
	}

	public void nextLine()
	{

		PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
		if (currentLine > sceneArray.Length - 1) {
			fsm.SendEvent ("deactivate");
			PlayerPrefs.SetInt(currentSceneName, 1);
		} else {
			Dictionary<string, object> dict = sceneArray [currentLine];
			
			CueSound (dict);
			SetAlignmentOfDialogue (dict);

			// The properties are set before the event is sent so the state handling it sees this
			// line's values.
			SetEventProperties.properties = dict;
			fsm.SendEvent(dialogue);

			currentLine++;
		}
	}

	private void CueSound(Dictionary<string, object> dict) {
		object sound = null;
		dict.TryGetValue ("sound_name", out sound);
		if (sound != null) {
			// sound_name is a clip name under Sounds in a Resources folder; a clip that fails to
			// load is skipped without error.
			AudioClip audioClipToPlayIfAvailable = Resources.Load("Sounds/" + (string)sound) as AudioClip;
			if (audioClipToPlayIfAvailable != null) {
				// Covers a call that arrives before Start has cached the AudioSource.
				if (audioPlayer == null) {
					audioPlayer = GetComponent<AudioSource>(); 
				}
				audioPlayer.clip = audioClipToPlayIfAvailable;
				audioPlayer.Play();
			}
		}

	}

	private void SetAlignmentOfDialogue(Dictionary<string, object> dict){

		object alignment = null;

		dict.TryGetValue ("alignment", out alignment);

		// Left puts the text at x 4.4 and the portrait at -5.1; any other value puts the text at
		// -0.3 and the portrait at 8.73; y and z are kept, and a line without alignment keeps the
		// previous layout.
		if (alignment != null) { 
			if ( ((string)alignment).Equals("left")){ 

				float tempa = DialogueTextTransform.localPosition.y;
				float tempb = DialogueTextTransform.localPosition.z;
				DialogueTextTransform.localPosition = new Vector3(4.4f, tempa, tempb);

				tempa = CharacterSpriteTransform.localPosition.y;
				tempb = CharacterSpriteTransform.localPosition.z;
				CharacterSpriteTransform.localPosition = new Vector3(-5.1f, tempa, tempb);

			} else {  
				float tempa = DialogueTextTransform.localPosition.y;
				float tempb = DialogueTextTransform.localPosition.z;
				DialogueTextTransform.localPosition = new Vector3(-0.3f, tempa, tempb);
				
				tempa = CharacterSpriteTransform.localPosition.y;
				tempb = CharacterSpriteTransform.localPosition.z;
				CharacterSpriteTransform.localPosition = new Vector3(8.73f, tempa, tempb);
			}	
		}
	}
}
