/*
 * Records left and right taps in a rolling window of the last 16 and compares it with a fixed
 * 16-entry pattern built in Start. Each tap turns the wheel by a twelfth of a turn with iTween,
 * and taps are ignored until that turn completes. On completion a match sends "won" to the
 * PlayMaker FSM.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LeftRightWheelCombinationManager : MonoBehaviour {
  int maxCount = 16;
  List<bool> correctSequence = new List<bool>(16);
  List<bool> currentSequence = new List<bool>(16);
  bool isRotating;
  bool isCorrect;


  // Use this for initialization
  void Start () {
    // True means a left tap; entries run from oldest to newest.
    correctSequence.Add(false);
    correctSequence.Add(false);
    correctSequence.Add(false);
    correctSequence.Add(true);
    correctSequence.Add(true);
    correctSequence.Add(true);
    correctSequence.Add(true);
    correctSequence.Add(false);
    correctSequence.Add(false);
    correctSequence.Add(false);
    correctSequence.Add(false);
    correctSequence.Add(false);
    correctSequence.Add(true);
    correctSequence.Add(true);
    correctSequence.Add(false);
    correctSequence.Add(false);
    string correct = string.Join(";", correctSequence.Select(x => x.ToString()).ToArray());
    Debug.Log("Correct sequence: " + correct);
  }

  public void PieceTapped(bool isLeft) {
    if (isRotating) {
      return;
    }
    isRotating = true;
    // iTween's RotateBy takes fractions of a full turn, so 1/12 is 30 degrees; left turns positive
    // z.
    float rotationValue = isLeft ? 1f/12f : -1f/12f;

    // When full the oldest tap is dropped, so after 17 taps the window holds taps 2 to 17 and the
    // pattern can end anywhere in a longer history.
    if (currentSequence.Count + 1 > maxCount) currentSequence.RemoveAt(0);
    currentSequence.Add(isLeft);

    // SequenceEqual also needs equal length, so nothing matches before 16 taps.
    isCorrect = Enumerable.SequenceEqual(correctSequence, currentSequence);
    string current = string.Join(";", currentSequence.Select(x => x.ToString()).ToArray());
    Debug.Log("Current sequence: " + current);

    iTween.RotateBy(gameObject, iTween.Hash("z", rotationValue, "onComplete", "RotationComplete", "onCompleteTarget", gameObject, "islocal", true, "time", .5));
  }

  void RotationComplete () {
    if(isCorrect) {
      GetComponent<PlayMakerFSM>().SendEvent("won");
      Debug.Log("Correct!");
    }
    else {
      // After a win isRotating stays true, so the wheel accepts no more taps.
      isRotating = false;
    }
  }
  // Update is called once per frame
  void Update () {

  }
}
