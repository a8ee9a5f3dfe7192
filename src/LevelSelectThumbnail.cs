using PathologicalGames;
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using GameAnalyticsSDK;
using DarkTonic.MasterAudio;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using Facebook.Unity;
using ChartboostSDK;
using Random = UnityEngine.Random;

public class LevelSelectThumbnail : MonoBehaviour {
    private const int firstLevel = 2;

    public int firstCheckpoint; // first level in this checkpoint
    public int lastCheckpoint; // last level in this checkpoint
    private int nextLevelToLoad;

    public GameObject highlightFx; // fx telling the player this level is the current level
    public GameObject footstepFade; // fx telling the player this level is the current level,whcih appears after the player completes this level
    // Use this for initialization
    void Start() {
        // A missing or lower saved value is raised to 2, so a fresh save counts as level 2.
        nextLevelToLoad = Mathf.Max(PlayerPrefs.GetInt(Constants.nextLevelToLoad), firstLevel);
        // The bounds are inclusive: with checkpoint 5 to 8, saved level 5 or 8 marks this
        // thumbnail current.
        if (nextLevelToLoad >= firstCheckpoint && nextLevelToLoad <= lastCheckpoint) {
            Debug.Log("In the current checkpoint: " + gameObject.name);
            // check if player comes back from a completed level which should trigger the footstep
            if (footstepFade != null) {
                footstepFade.SetActive(true);
            }
            // otherwise spawn a normal active fx
            else {
                // The highlight appears one second after the map starts.
                Invoke("SpawnFx", 1f);
            }
        } else if (nextLevelToLoad > lastCheckpoint) {
            // A finished checkpoint stays tappable, to be replayed; a locked one takes no taps.
        } else {
            Collider2D col = gameObject.GetComponent<Collider2D>();
            col.enabled = false;
        }
    }

    void SpawnFx() {
        var fx = Instantiate(highlightFx, new Vector3(0f, 0f, 0f), Quaternion.identity);
        fx.transform.parent = transform;
        fx.GetComponent<EllipseRotation>().SetEllipseCenter();
    }

    void OnMouseDown() {
        // Taps are ignored while a Chartboost ad is showing.
        if (Chartboost.isImpressionVisible()) {
            return;
        }
        Dictionary<string, object> evtProperties = new Dictionary<string, object>();

        if (nextLevelToLoad >= firstCheckpoint && nextLevelToLoad <= lastCheckpoint) {
            // The event value is this checkpoint's first level, not the saved level.
            GameAnalytics.NewDesignEvent("LoadingNewLevel", firstCheckpoint);
            evtProperties.Add("loadLevelInt", nextLevelToLoad);
        } else if (nextLevelToLoad > lastCheckpoint) {
            GameAnalytics.NewDesignEvent("LoadingOldLevel", firstCheckpoint);
            // Replaying starts from the checkpoint's first level.
            evtProperties.Add("loadLevelInt", firstCheckpoint);
        }
        else {
            Debug.Log("Locked");
            return;
        }

        SetEventProperties.properties = evtProperties;
        Debug.Log("Dict : " + evtProperties);
        // A scene object named fadeInNewLevel with a PlayMakerFSM must exist.
        PlayMakerFSM fsm = GameObject.Find("fadeInNewLevel").GetComponent<PlayMakerFSM>();
        fsm.SendEvent("activate");
    }
}
