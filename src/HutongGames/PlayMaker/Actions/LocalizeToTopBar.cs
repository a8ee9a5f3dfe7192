/*
 * Builds a sheet-qualified key, looks up its localized text, puts it in the shared
 * event-properties dictionary and fires "Generic Text" on the Top Black Bar's FSM, then finishes
 * at once.
 */
using I2.Loc;
using HutongGames.PlayMaker;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions {
  [ActionCategory(ActionCategory.Text)]
  public class LocalizeToTopBar : FsmStateAction {
    [RequiredField]
    [Tooltip("I2 Localization Key")]
    public FsmString localizationKey;
    [Tooltip("Sheet if not default")]
    public FsmString sheet = "Sheet1";

    public override void Reset() {
      // Only the key is cleared; the sheet keeps whatever value it had.
      localizationKey = string.Empty;
    }

    public override void OnEnter() {
      TextToTopBar();
      Finish();
    }

    void TextToTopBar() {
      // With the default sheet and key LIQUID_DISPOSE this gives "Sheet1/LIQUID_DISPOSE".
      string localizationKeyWithSheet = sheet + "/" + localizationKey.Value;
      string localizedText = ScriptLocalization.Get(localizationKeyWithSheet);
      // Filled before the event is sent so the receiving FSM can read the text under the empty
      // key.
      SetEventProperties.properties = new Dictionary<string, object> {
          { string.Empty, localizedText }
      };
      PlayMakerFSM topBlackBar = GameObject.Find("Top Black Bar").GetComponent<PlayMakerFSM>();
      topBlackBar.SendEvent("Generic Text");
    }
  }
}
