/*
 * Unity component that keeps a card's pair number and its solved and selected flags, each read and
 * written through a plain property with no checks.
 */
using UnityEngine;

/***************************
Holds properties of cards
***************************/

public class CardProperties: MonoBehaviour{


  private int pair;
  private bool solved;
  private bool selected;

  public int Pair { get { return pair; } set { pair = value; } }
  public bool Solved { get { return solved; } set { solved = value; } }
  public bool Selected { get { return selected; } set { selected = value; } }



}
