/*
 * Copies the inspector-set inventory object and two hint ids into same-named variables of this
 * object's PlayMaker FSM once, when it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class CollectableItemHelper : MonoBehaviour {

	public GameObject InventoryToUnlock;

	public int majorHintId;
	public int minorHintId;
	void Start () {
		// A PlayMakerFSM must be on the same GameObject; otherwise fsm is null and the next line
		// throws.
		var fsm = GetComponent<PlayMakerFSM>();
		var vInventoryItemToUnlock = fsm.FsmVariables.GetFsmGameObject ("InventoryItemToUnlock"); vInventoryItemToUnlock.Value = InventoryToUnlock;
		var vMajorHintId = fsm.FsmVariables.GetFsmInt ("majorHintId"); vMajorHintId.Value = majorHintId;
		var vMinorHintId = fsm.FsmVariables.GetFsmInt ("minorHintId"); vMinorHintId.Value = minorHintId;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
