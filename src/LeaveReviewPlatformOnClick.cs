/*
 * Opens a store page picked by the build flag: Google Play when isGooglePlay is set, otherwise the
 * Amazon app store.
 */
using UnityEngine;

public class LeaveReviewPlatformOnClick : MonoBehaviour {

  public string googlePlayLink;
  public string iOSLink;
  public string amazonLink;

  void OpenPlatformSpecificReviewLink () {
    if (HaikuBuildSettings.isGooglePlay) {
      Debug.Log("opening google play URL");
      // This method uses fixed store addresses; the inspector fields are read only by
      // OpenPlatformSpecificCustomLink.
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.solritix.escape8&reviewId=0");
    }
    else {
      Debug.Log("opening amazon url");
      Application.OpenURL("amzn://apps/android?p=com.solritix.escape8");
    }
  }

  void OpenPlatformSpecificCustomLink () {
    if (HaikuBuildSettings.isGooglePlay) {
      Debug.Log("opening google play URL");
      Application.OpenURL(googlePlayLink);
    }
    else {
      Debug.Log("opening amazon url");
      Application.OpenURL(amazonLink);

    }
  }
}
