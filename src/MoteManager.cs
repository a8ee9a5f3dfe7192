using UnityEngine;
using System.Collections.Generic;

/***************************
This class manages the motes used in the game.  It is used statically,
so just simply provide it which variables you want to modify.
***************************/

public class MoteManager : MonoBehaviour
{
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //Adds the given number of motes; only additions are saved right away
    public static void AddMotes(int newMotes)
    {
        // The saved total is the global numMotes plus the delta, computed here because this method
        // never writes numMotes itself.
        int numberOfMotes = HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value;
        int finalAmount = numberOfMotes + newMotes;
        // Zero or negative changes are not saved here; spending is stored only when SaveMotes
        // runs.
        if (newMotes > 0) PlayerPrefs.SetInt(Constants.numberOfMotes, finalAmount);
        AddMotesNoSave(newMotes);
    }

	//saves motes in PlayerPrefs
	public static void SaveMotes() {
		int numberOfMotes = HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value;
		PlayerPrefs.SetInt(Constants.numberOfMotes, numberOfMotes);
    }
   
    //sends the increment event to the mote text without saving
    public static void AddMotesNoSave(int newMotes)
    {
        GameObject moteText = GameObject.Find("MoteText");
        PlayMakerFSM fsm = moteText.GetComponent<PlayMakerFSM>();
        Dictionary<string, object> properties = new Dictionary<string, object>();
        properties.Add(string.Empty, newMotes);
        // SetEventProperties.properties is one static slot, so it is filled right before each
        // SendEvent.
        HutongGames.PlayMaker.Actions.SetEventProperties.properties = properties;
        fsm.SendEvent("increment");
    }

    //Returns false if you do not have enough motes, and motes are unchanged
    public static bool RemoveMotes(int moteCost)
    {
        int numberOfMotes = HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value;
        // Spending the exact balance is allowed and leaves zero.
        if (numberOfMotes >= moteCost)
        {
            AddMotes(-moteCost);
            return true;
        }
        else return false;
    }

    // Removes motes and flys them off to the flyTo position, specified as a Vector3
    public static bool RemoveMotesFlyTo(int moteCost, Vector3 flyTo)
    {
        // A zero cost succeeds with no event and no animation.
        if (moteCost == 0) return true;
        if (RemoveMotes(moteCost))
        {
            // Set after RemoveMotes, because RemoveMotes already filled the shared properties for
            // its own "increment" event.
            Dictionary<string, object> properties = new Dictionary<string, object>();
            properties.Add("flyTo", flyTo);
            properties.Add("numMotes", moteCost);
            HutongGames.PlayMaker.Actions.SetEventProperties.properties = properties;
            GameObject moteIcon = GameObject.Find("MoteIcon");
            PlayMakerFSM fsm = moteIcon.GetComponent<PlayMakerFSM>();
            fsm.SendEvent("decrement");
            return true;
        }
        return false;
    }
}
