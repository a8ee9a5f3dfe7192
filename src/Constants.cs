using UnityEngine;

/// <summary>
/// Shared key strings. The value of kMusicPrefs is "kMusicPref" without the s, so match the value,
/// not the field name.
/// </summary>
public class Constants : MonoBehaviour
{

    public static string kPlayerNameKey = "kPlayerNameKey";
    public static string kSoundPref = "kSoundPref";
    public static string kMusicPrefs = "kMusicPref";
    public static string nextLevelToLoad = "nextLevelToLoad";
    public static string numberOfMotes = "numberOfMotes";
    public static string levelLoadedFrom = "levelLoadedFrom";

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
