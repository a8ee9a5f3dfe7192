using UnityEngine;
using System.Collections.Generic;
using I2.Loc.SimpleJSON;

/// <summary>
/// Holds every dialogue scene from Resources/Dialogue.json: master maps a scene name to its lines,
/// each a dictionary with the keys DialogueContainer reads.
/// </summary>
public class DialogueManager : MonoBehaviour
{
    public static DialogueManager Instance;

    private static readonly string[] lineKeys = { "dialogue", "sprite", "alignment", "sound_name" };

    public Dictionary<string, Dictionary<string, object>[]> master = new Dictionary<string, Dictionary<string, object>[]>();

    void Awake()
    {
        // A manager kept alive from an earlier scene stays the instance, with its lines.
        if (Instance != null && Instance != this) return;
        Instance = this;
        LoadDialogue();
    }

    // Dialogue.json: { "scenes": [ { "name": ..., "lines": [ { "dialogue": ..., "sprite": ..., ... } ] } ] }
    void LoadDialogue()
    {
        TextAsset json = Resources.Load<TextAsset>("Dialogue");

        JSONArray scenes = (JSONArray)JSON.Parse(json.text)["scenes"];
        for (int i = 0; i < scenes.Count; i++)
        {
            JSONArray lines = (JSONArray)scenes[i]["lines"];
            Dictionary<string, object>[] sceneLines = new Dictionary<string, object>[lines.Count];
            for (int j = 0; j < lines.Count; j++)
            {
                // Only the keys present in the file go in, so an absent sound_name stays absent.
                Dictionary<string, object> line = new Dictionary<string, object>();
                foreach (string key in lineKeys)
                {
                    string text = lines[j][key];
                    if (!string.IsNullOrEmpty(text)) line[key] = text;
                }
                sceneLines[j] = line;
            }
            master[scenes[i]["name"].Value] = sceneLines;
        }
        Debug.Log("Loaded dialogue scenes: " + master.Count);
    }
}
