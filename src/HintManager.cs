/*
 * Builds the hint panel for the active scene from the HintsDataManager's major hints.
 * RefreshLayout picks one major hint, preferring the first unfinished one tied to the camera's
 * current room, and ShowMinorHints creates a RevealHintBox for its pending lines. Pressing a box
 * calls TryRevealHintPressed, which spends motes, logs an analytics event and reveals the text at
 * once or after an animation, then rebuilds the layout. SubhintComplete marks lines done so that
 * later layouts skip them.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HintManager : MonoBehaviour
{
    public GameObject revealHint;
    public Transform startPosition;
    public Transform endPosition;
    public TextMeshProUGUI titleText;
    public Collider2D hintCloseCollider;
    public Transform scrollContent;
    public GridLayoutGroup grid;

    private List<GameObject> displayedHints;
    private float startY;
    private static string sceneName;

    private RevealHintBox cachedRevealHint;
    private MajorHint[] hintArray;

    // Use this for initialization
    void Start()
    {
        displayedHints = new List<GameObject>();
        startY = startPosition.position.y;

        if (HintsDataManager.Instance == null)
        {
            Debug.Log("HintsDataManager not initialized");
        }

        sceneName = SceneManager.GetActiveScene().name;
        Debug.Log("sceneName = " + sceneName);

        hintArray = HintsDataManager.Instance.GetMajorHintsForScene(sceneName);

        for (int hintId = 0; hintId < hintArray.Length; hintId++)
        {
            MajorHint major = hintArray[hintId];
            Debug.Log("MajorHint: " + major.LocalizedTitle() + " id: " + hintId + " room: " + major.roomName);
        }

        RefreshLayout();
    }

    public void SubhintComplete(int majorHintID, int minorHintID)
    {
        MajorHint majorHint = hintArray[majorHintID];
        HintLine hintLine = majorHint.subhints[minorHintID];

        Debug.Log("Marking hint complete: " + majorHintID + " minorHintId: " + minorHintID);
        hintLine.completed = true;
        // see if that is the last complete preview hint in the group and then mark an achievement as complete
        AchievementManager.TryCompleteAchievementForSubhint(majorHintID, minorHintID);
    }

    /// <summary>
    /// Reads the current room from the EscapeMainCamera on the object tagged MainCamera, and
    /// returns false when no unfinished hint matches that room.
    /// </summary>
    bool ShowHintBasedOnRoom()
    {
        string roomName = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<EscapeMainCamera>().currentRoom.name;

        for (int hintId = 0; hintId < hintArray.Length; hintId++)
        {
            MajorHint major = hintArray[hintId];
            if (major.roomName.Equals(roomName) && !major.Completed())
            {
                titleText.text = major.LocalizedTitle();
                ShowMinorHints(hintId, startY);
                return true;
            }
        }

        return false;
    }

    void RefreshLayout()
    {
        if (hintArray == null) return;
        ClearCurrentObjects();
        if (!ShowHintBasedOnRoom())
        {
            for (int hintId = 0; hintId < hintArray.Length; hintId++)
            {
                MajorHint major = hintArray[hintId];

                // Falls back to the first unfinished major hint, and if all are finished the last
                // one is still shown; with three hints and the first two done, index 2 is shown.
                if (major.Completed() && hintId != (hintArray.Length - 1))
                {
                    continue;
                }

                titleText.text = major.LocalizedTitle();
                ShowMinorHints(hintId, startY);
                break;
            }
        }
    }

    /// <summary>
    /// Lines that are already purchased do nothing. After a purchase, the close collider stays off
    /// until RevealHintAfterAnimation turns it back on.
    /// </summary>
    public void TryRevealHintPressed(RevealHintBox revealHint, int majorHintID, int minorHintID)
    {
        HintLine hintLine = hintArray[majorHintID].subhints[minorHintID];

        if (!hintLine.purchased)
        {
            // The cost is taken in motes that fly to the box; a false result opens the buy panel
            // instead.
            if (MoteManager.RemoveMotesFlyTo(hintLine.cost, revealHint.MoteTransformToFlyTo.position))
            {
                hintLine.purchased = true;
                hintCloseCollider.enabled = false;

                string levelName = "LevelNum" + SceneManager.GetActiveScene().name;
                string eventName = "RevealHint:" + levelName + ":" + majorHintID + ":" + minorHintID;
                Debug.Log("Hint analytics line " + eventName);
                GameAnalyticsSDK.GameAnalytics.NewDesignEvent(eventName);

                // Only one box is held, so the delayed reveal shows whichever box was pressed
                // last.
                cachedRevealHint = revealHint;
                if (hintLine.cost == 0)
                {
                    RevealHintAfterAnimation();
                }
                else
                {
                    revealHint.PlayAnimation();
                    // The delay grows with cost: a 5-mote hint waits 1.5 + 1.0 = 2.5 seconds.
                    Invoke("RevealHintAfterAnimation", 1.5f + (0.2f * hintLine.cost));
                }
            }
            else
            {
                PlayMakerFSM fsm = gameObject.GetComponent<PlayMakerFSM>();
                fsm.SendEvent("deactivate");

                PlayMakerFSM fsmBuyHint = GameObject.Find("HintBuyManager").GetComponent<PlayMakerFSM>();
                fsmBuyHint.SendEvent("Show Hint");
                Debug.Log("Show buy hint panel");
            }
        }
    }

    void RevealHintAfterAnimation()
    {
        hintCloseCollider.enabled = true;
        cachedRevealHint.ShowHint();
        // Rebuilds the layout so the next unpurchased line appears.
        RefreshLayout();
    }

    public void ShowMinorHints(int hintID, float startingY)
    {
        Debug.Log("Expand hint " + hintID);
        MajorHint major = hintArray[hintID];

        int hintCountOnScreenThusFar = 0;
        // Completed lines are skipped, and bought lines are shown revealed while the loop goes on.
        // The first unbought line is shown locked and ends the loop, so only one line can be
        // bought at a time.
        for (int i = 0; i < major.subhints.Count; i++)
        {
            HintLine hintLine = major.subhints[i];
            if (hintLine.completed) continue;

            GameObject hintGameObject = Instantiate(revealHint);
            RevealHintBox hintChild = hintGameObject.GetComponent<RevealHintBox>();
            hintChild.SetupRevealHintBox(this, hintID, i, hintLine.LocalizedHintText(), hintLine.cost);
            displayedHints.Add(hintGameObject);

            Vector2 delta = scrollContent.GetComponent<RectTransform>().sizeDelta;
            // Height follows the number of rows shown. With cell 100, spacing 10 and a third row it
            // is 330.
            delta = new Vector2(delta.x, grid.cellSize.y * (hintCountOnScreenThusFar + 1) + (grid.spacing.y * (hintCountOnScreenThusFar + 1)));
            scrollContent.GetComponent<RectTransform>().sizeDelta = delta;

            hintGameObject.transform.SetParent(scrollContent);
            hintGameObject.transform.localScale = new Vector3(revealHint.transform.localScale.x, revealHint.transform.localScale.y, revealHint.transform.localScale.z);

            hintCountOnScreenThusFar++;

            // Each new box becomes the first child, so it is placed before earlier boxes in layout
            // order.
            hintChild.GetComponent<RectTransform>().SetAsFirstSibling();


            if (hintLine.purchased)
            {
                hintChild.ShowHint();
            }
            else if (!hintLine.completed)
            {
                // The locked box only takes presses while the panel's CanvasGroup is visible.
                if (GetComponent<CanvasGroup>().alpha > 0f)
                {
                    hintChild.GetComponent<BoxCollider2D>().enabled = true;
                }
                break;
            }
        }
    }

    void ClearCurrentObjects()
    {
        foreach (GameObject hint in displayedHints)
        {
            // Destroy takes effect at the end of the frame, and the list is emptied now so that
            // only the new boxes are tracked.
            Destroy(hint);
        }
        displayedHints.Clear();
    }
}
