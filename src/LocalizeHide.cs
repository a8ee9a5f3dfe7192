using UnityEngine;
using System;
using I2.Loc;

public class LocalizeHide : MonoBehaviour {

  public bool hideIfEnglish;

  void OnEnable () {
    // Re-checks on every language change. The handler is removed in OnDisable.
    LocalizationManager.OnLocalizeEvent += CheckIfHide;
    CheckIfHide();
  }

  /// <summary>
  /// Hides the renderer when hideIfEnglish is set and the language is English; shows it otherwise.
  /// </summary>
  void CheckIfHide () {
    Hide(hideIfEnglish && LocalizationManager.CurrentLanguage.Equals("English"));
  }

  void Hide(Boolean isHide) {
    transform.GetComponent<Renderer>().enabled = !isHide;
  }

  void OnDisable() {
    LocalizationManager.OnLocalizeEvent -= CheckIfHide;
  }
}
