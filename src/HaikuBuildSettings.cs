using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Build-wide switches read as static fields. Unity does not serialize statics, so they are set
/// here in code, not in the Inspector.
/// </summary>
public class HaikuBuildSettings : MonoBehaviour
{

    public static bool isDebug = false; // Change to check debug builds or not
    public static bool isGooglePlay = true;

}
