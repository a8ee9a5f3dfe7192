/*
 * A tilting piece that moves through states 0, 1 and 2 on each click, rotates to match and tells
 * its manager. The manager reads valuesForState[state], so that array needs three entries.
 */
using UnityEngine;

public class HypercarbiaPiece : MonoBehaviour
{

    public int[] valuesForState;
    public HypercarbiaManager manager;
    public int state;
    bool headedLeft = false;

    void OnMouseDown()
    {
        // From state 1 the piece alternates sides: starting at 1, successive clicks give 2, 1, 0,
        // 1, 2.
        if (this.state == 0 || this.state == 2)
        {
            this.state = 1;
        }
        else if (this.state == 1)
        {
            if (headedLeft)
            {
                this.state = 0;
            }
            else
            {
                this.state = 2;
            }
            headedLeft = !headedLeft;
        }
        else
        {
            Debug.Log("Invalid state!");
        }

        float angle = 0;
        // State 0 tilts +34 degrees, state 2 tilts -34 degrees, and state 1 is level.
        if (state == 0)
        {
            angle = 34;
        }
        else if (state == 2)
        {
            angle = -34;
        }


        iTween.RotateTo(gameObject, iTween.Hash(
            "z", angle,
            "time", .50f));

        manager.PieceTapped(this);


    }

}
