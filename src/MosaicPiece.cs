/*
 * Takes its slot number from its object name on wake and passes each tap to the MosaicManager on
 * the MosaicGrid object.
 */
using UnityEngine;
using System;
using Facebook.Unity;
using DarkTonic.MasterAudio;
using GameAnalyticsSDK;
using HutongGames.PlayMaker;

public class MosaicPiece : MonoBehaviour {

    public int slotPosition;					// What slot is it in?
    public Vector3 correctTransformPosition;			// Defines where the corresponding grid piece is
    
    MosaicManager manager;

    void Awake() {
        manager = GameObject.Find("MosaicGrid").GetComponent<MosaicManager>();
        UpdateSlotPosition ();
	}

    void UpdateSlotPosition() {
        // The name needs at least 25 characters, with digits at indexes 23 and 24, or this throws.
        slotPosition = int.Parse(this.gameObject.name.Substring(23, 2));
    }

    void OnMouseDown() {
        manager.MosaicPieceTapped(this);
    }
}
