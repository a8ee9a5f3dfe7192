using UnityEngine;

public class TestScript : MonoBehaviour {

    public PlayMakerFSM fsm;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Button hook that sends "activate" to the assigned PlayMaker state machine.
    /// </summary>
    public void TapOnButton()
    {
        Debug.Log(" button is taped");
        fsm.SendEvent("activate");

    }
}
