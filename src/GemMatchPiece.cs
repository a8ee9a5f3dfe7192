/*
 * Runs one slot of a gem-sliding puzzle. Clicking a slot slides its gem into the first linked slot
 * tagged empty, hands over the gem reference and swaps the two tags. After each move, every
 * GemMatchPiece under the same parent is asked whether it holds its correct gem, which also turns
 * its glow particles on or off. A "won" event goes to the parent's PlayMaker FSM once all of them
 * agree. The glow effect is spawned in Start and must exist before isCorrectPosition runs.
 */
using System;
using UnityEngine;

public class GemMatchPiece : MonoBehaviour
{
    public GameObject[] connections;
    public GameObject correctGem;
    public GameObject currentGem;
    public GameObject gemMatchFX;
    private GameObject glowClone;
    private ParticleSystem[] particleSystems;

    /// <summary>
    /// Slot state lives in the GameObject tag: "2" marks a slot with no gem, "1" a slot holding a
    /// gem.
    /// </summary>
    public static string kConnectionEmpty = "2";
    public static string kConnectionFull = "1";

    void Start()
    {
        // spawn glowing prefab
        glowClone = Instantiate(gemMatchFX, new Vector3(0, 0, 0), Quaternion.identity);
        glowClone.transform.parent = transform;
        // The effect becomes a child of this slot, pushed 10 units along local z.
        glowClone.transform.localPosition = new Vector3(0, 0, 10);

        glowClone.GetComponent<ParticleSystem>().enableEmission = true;
        // These are the systems that isCorrectPosition toggles, and all of them start with
        // emission off.
        particleSystems = glowClone.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem p in particleSystems)
        {
            p.enableEmission = false;
        }
    }

    private void OnMouseDown()
    {
        foreach (GameObject connection in connections)
        {
            // Only the first empty connection in array order receives the gem, since the loop
            // returns right after it.
            if (connection.tag.Equals(kConnectionEmpty))
            {
                iTween.MoveTo(currentGem, iTween.Hash("position", connection.transform, "movetopath", false, "orienttopath", false,
                        "time", 1.5f));
                connection.GetComponent<GemMatchPiece>().currentGem = currentGem;
                connection.tag = kConnectionFull;
                this.gameObject.tag = kConnectionEmpty;
                currentGem = null;
                CheckIfWin();
                return;
            }
        }
        Debug.Log("All connections full");
    }

    private void CheckIfWin()
    {
        GameObject gemGameObject = this.gameObject.transform.parent.gameObject;
        GemMatchPiece[] gemMatchPieces = gemGameObject.GetComponentsInChildren<GemMatchPiece>();

        bool allCorrect = true;
        // There is no early exit, because every piece's isCorrectPosition must run so that each
        // glow is refreshed.
        foreach (GemMatchPiece piece in gemMatchPieces)
        {
            if (!piece.isCorrectPosition())
            {
                allCorrect = false;
            }
        }

        if (allCorrect)
        {
            Debug.Log("All Correct" + allCorrect);
            this.transform.parent.gameObject.GetComponent<PlayMakerFSM>().SendEvent("won");
        }
    }

    public bool isCorrectPosition()
    {
        if (correctGem == null)
        {
            // This is an empty position to aid in visuals. Return true;
            return true;
        }

        // The glow follows the result: it is on only when the slot holds its own gem, and off when
        // the slot is empty or holds a wrong gem.
        bool result = false;
        if (currentGem != null)
        {
            result = correctGem.Equals(currentGem);
        }
        foreach (ParticleSystem p in particleSystems)
        {

            p.enableEmission = result;
        }

        return result;
    }

    void Update()
    {
    }
}
