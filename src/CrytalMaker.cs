/*
 * Runs the crystal puzzle: it tallies strips of each colour poured into the beaker, compares the
 * tallies with a target recipe and plays a success or failure sequence. Bottles report pours to
 * AddingStriptoBeaker, and the beaker's drop on the flask calls checkingWiningCondition. That call
 * picks liquid sprites by the result, clears the strips, and fades liquid elements in one per
 * second via Invoke. The sequence then ends in Win, or in Lose, Blast and Restart. A static
 * instance set in Start lets the drag scripts reach this component and share DragingBottle.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class CrystalCombination {

    public CrytalMaker.ColorSelection col;
    public int count;

    public CrystalCombination(CrytalMaker.ColorSelection _col , int _count )
    {
        col = _col;
        count = _count;
    }

}


public class CrytalMaker : MonoBehaviour {

    public enum ColorSelection
    {
        Red,
        Blue,
        Green,
        Silver,
        Pink,
        yellow,
        brown,
        purple,
        black,
        orange
    }

    private static CrytalMaker _instance = null;

    public BeakerStrips _beakerStrips;
    public BottleMovement[] _bottleMovementScripts;

    /// <summary>
    /// One tally per recipe entry, built in Start in the same order as _combination, so index i in
    /// both lists names the same colour.
    /// </summary>
    public List<CrystalCombination> _stripsInBeaker = new List<CrystalCombination>();

    public CrystalCombination[] _combination;

    public GameObject[] beakers;
    public GameObject Explosion;
    public GameObject Crystal;

    public Sprite[] wrongLiquidSprites;
    public Sprite[] rightLiquidSprites;
    public Color liquidColorWrong;
    public Color liquidColorRight;

    public FadeGameObject[] liquidArray;

    private bool result;
    /// <summary>
    /// Index of the next liquid element to fade in.
    /// </summary>
    private int count;

    public PlayMakerFSM Background;

    public bool DragingBottle;

    public AudioClip blastSound;
    public AudioClip pourSound;

    public GameObject bunsenFlame;
    

    // Use this for initialization
    void Start () {
        DragingBottle = false;
        count = 0;
        result = false;
        _instance = this;
        Explosion.SetActive(false);
        Crystal.SetActive(false);

        for (int i = 0; i < _combination.Length; i++)
        {
            _stripsInBeaker.Add(new CrystalCombination(_combination[i].col, 0));
        }
    }

    void Update () {
    }

    public static CrytalMaker GetInstance()
    {
        return _instance;
    }

    public void AddingStriptoBeaker(SpriteRenderer obj , ColorSelection col)
	{
        _beakerStrips.AddingStrips(col);

		// Play sound
        Helper.PlayAudioIfSoundOn(pourSound);

        for (int i = 0; i < _stripsInBeaker.Count; i++)
        {
            // A colour absent from the recipe still adds a strip to the beaker but changes no
            // tally.
            if (_stripsInBeaker[i].col == col)
            {
                Debug.Log("Count " + _stripsInBeaker[i].count);
                _stripsInBeaker[i].count = _stripsInBeaker[i].count+1;
                break;
            }
        }
	}

    public void IntializePuzzle()
    {
        EnableScriptOnBottles();
        // Swaps which of the first two beaker objects is shown.
        beakers[0].SetActive(false);
        beakers[1].SetActive(true);

    }


    public void EnableScriptOnBottles() {

        for (int i = 0; i < _bottleMovementScripts.Length; i++) {
            _bottleMovementScripts[i].enabled = true;
        }

    }

    public void checkingWiningCondition()
    {
        CheckingForCondition();

        if (result)
            Debug.Log(" you win ");
        else
            Debug.Log("you lose ");


        spriteOfLiquid(result);

        _beakerStrips.MixtureMixing();

        bunsenFlame.GetComponent<PlayMakerFSM>().SendEvent("activate");

        RunningLiquidAnimation();

		// Play sound
        Helper.PlayAudioIfSoundOn(pourSound);


	
    }

    /// <summary>
    /// Compares the first three recipe entries against the tallies, needing the same colour and an
    /// exact count. For a recipe of Red 2, Blue 1, Silver 1, a third Red fails. _combination
    /// therefore needs at least three entries.
    /// </summary>
    private void CheckingForCondition()
    {
        result = false;

        if (_combination[0].col == _stripsInBeaker[0].col && _combination[0].count == _stripsInBeaker[0].count)
        {
            if (_combination[1].col == _stripsInBeaker[1].col && _combination[1].count == _stripsInBeaker[1].count)
            {
                if (_combination[2].col == _stripsInBeaker[2].col && _combination[2].count == _stripsInBeaker[2].count)
                {
                    result = true;
                }
            }
        }

    }

    /// <summary>
    /// Repeats itself through Invoke once a second. With three liquid elements, calls at 0, 1 and 2
    /// seconds fade them in, and the call at 3 stops the flame, hides the liquid and branches on
    /// the result. Invoke finds the method by name, so the string must match.
    /// </summary>
    private void RunningLiquidAnimation()
    {
        if (count != liquidArray.Length)
        {
            liquidArray[count].FadeIn();
            count++;

            Invoke("RunningLiquidAnimation", 1);
        }
        else
        {
            bunsenFlame.GetComponent<PlayMakerFSM>().SendEvent("deactivate");
            // SetColor forces alpha to 0, so this hides every liquid element again.
            ColorOfLiquid( Color.white);

            if (result)
                Win();
            else
                Lose();
        }

    }

    private void Win()
    {
        Debug.Log(" you win ");
        beakers[1].GetComponent<BeakerMovement>().ReturnToOriginalPosition();
        // PuzzleComplete runs one second later and sends "won" to the Background state machine.
        Invoke("PuzzleComplete", 1.0f);
    }

    public void PuzzleComplete()
    {
        Background.SendEvent("won");
    }

    private void Lose()
    {
        Invoke("Blast", 1.0f);
    }

    public void Blast()
    {
		// Play sound
        Helper.PlayAudioIfSoundOn(blastSound);


        Explosion.SetActive(true);
        // Restart runs half a second after the explosion appears.
        Invoke("Restart", 0.5f);
    }

    /// <summary>
    /// Returns to the state before any pour: it clears the flags and the fade index, hides the
    /// explosion, resets the strips and the beaker pose, hides the liquid and zeroes every tally,
    /// while the recipe is kept.
    /// </summary>
    public void Restart()
    {
        DragingBottle = false;
        count = 0;
        result = false;
        Explosion.SetActive(false);

        _beakerStrips.Restart();
        beakers[1].GetComponent<BeakerMovement>().ReturnToOriginalPosition();

        ColorOfLiquid(Color.white);

        for (int i = 0; i < _stripsInBeaker.Count; i++)
        {
            _stripsInBeaker[i].count = 0;
        }

    }




    public void ColorOfLiquid(Color col)
    {
        for (int i = 0; i < liquidArray.Length; i++)
        {
            
            liquidArray[i].SetColor(col);
            
        }
    }

    /// <summary>
    /// Both sprite arrays need at least as many entries as liquidArray and are matched to it by
    /// index.
    /// </summary>
    public void spriteOfLiquid(bool right)
    {
        for (int i = 0; i < liquidArray.Length; i++)
        {
            if (right)
            {
                liquidArray[i].SetSprite(rightLiquidSprites[i]);
            }
            else
            {
                liquidArray[i].SetSprite(wrongLiquidSprites[i]);
            }
        }
    }

}
