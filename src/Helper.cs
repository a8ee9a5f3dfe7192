using UnityEngine;
using System.Collections.Generic;
using System.Text;
using I2.Loc;
using HutongGames.PlayMaker.Actions;

/// <summary>
/// Small shared calls used by the puzzles: sound, top-bar messages and dialogue.
/// </summary>
public static class Helper
{
    public static void PlayAudioIfSoundOn(AudioClip clip)
    {
        PlayAudioIfSoundOn(clip, 1f);
    }

    // Sound is on unless the player saved 0 under kSoundPref (1, the default, is on).
    public static void PlayAudioIfSoundOn(AudioClip clip, float volume)
    {
        if (clip == null) return;
        if (PlayerPrefs.GetInt(Constants.kSoundPref, 1) == 0) return;

        Camera cam = Camera.main;
        Vector3 at = cam != null ? cam.transform.position : Vector3.zero;
        AudioSource.PlayClipAtPoint(clip, at, volume);
    }

    /// <summary>
    /// Same as the LocalizeToTopBar action for sheet "Sheet1": the translated text goes under the
    /// empty-string name and the "Top Black Bar" FSM gets "Generic Text".
    /// </summary>
    public static void LocalizeKeyToTopBar(string key)
    {
        string localizedText = ScriptLocalization.Get("Sheet1/" + key);
        SetEventProperties.properties = new Dictionary<string, object> {
            { string.Empty, localizedText }
        };

        PlayMakerFSM topBlackBar = GameObject.Find("Top Black Bar").GetComponent<PlayMakerFSM>();
        topBlackBar.SendEvent("Generic Text");
    }

    // Starts the named dialogue scene on the scene's DialogueContainer.
    public static void TriggerDialogue(string sceneName)
    {
        Object.FindObjectOfType<DialogueContainer>().startScene(sceneName);
    }

    // One row (first index) a line, 1 for true and 0 for false.
    public static string MatrixToString(bool[,] matrix)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < matrix.GetLength(0); i++)
        {
            sb.Append('\n');
            for (int j = 0; j < matrix.GetLength(1); j++)
            {
                sb.Append(matrix[i, j] ? '1' : '0');
            }
        }
        return sb.ToString();
    }
}
