using UnityEngine;
using System;
using I2.Loc;

public class LocalizeHide : MonoBehaviour {

  public bool hideIfEnglish;

  void Start () {
    // Re-checks on every language change. The handler is removed in OnDisable.
    LocalizationManager.OnLocalizeEvent += CheckIfHide;
    CheckIfHide();
  }

  /// <summary>
  /// Acts only when the language is English. For other languages the renderer keeps its last state.
  /// </summary>
  void CheckIfHide () {
    if(LocalizationManager.CurrentLanguage.Equals("English")) {
      Hide(hideIfEnglish);
    }
  }

  void Hide(Boolean isHide) {
    transform.GetComponent<Renderer>().enabled = !isHide;
  }

  void OnDisable() {
    LocalizationManager.OnLocalizeEvent -= CheckIfHide;
  }
}
