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
    // Sound is on unless the player saved 0 under kSoundPref (1, the default, is on). A puzzle's
    // clip may be left unset: Unity's PlayClipAtPoint fails on null, so nothing is played.
    public static void PlayAudioIfSoundOn(AudioClip clip, float volume = 1f)
    {
        if (clip == null) return;
        if (PlayerPrefs.GetInt(Constants.kSoundPref, 1) == 0) return;

        AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position, volume);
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
