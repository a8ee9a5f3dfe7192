using UnityEngine;
using System.Collections.Generic;
using I2.Loc.SimpleJSON;

/// <summary>
/// Holds the major hints of every scene from Resources/Hints.json. The same MajorHint objects are
/// handed out for as long as this manager lives, so purchases and completions are kept.
/// </summary>
public class HintsDataManager : MonoBehaviour
{
    public static HintsDataManager Instance;

    private Dictionary<string, MajorHint[]> hintsByScene = new Dictionary<string, MajorHint[]>();

    void Awake()
    {
        // A manager kept alive from an earlier scene stays the instance, with its hint state.
        if (Instance != null && Instance != this) return;
        Instance = this;
        LoadHints();
    }

    /// <summary>
    /// An empty array for a scene without hints.
    /// </summary>
    public MajorHint[] GetMajorHintsForScene(string sceneName)
    {
        MajorHint[] hints;
        if (hintsByScene.TryGetValue(sceneName, out hints)) return hints;
        return new MajorHint[0];
    }

    // Hints.json: { "scenes": [ { "name": ..., "majorHints": [ { "titleKey": ..., "roomName": ...,
    //   "lines": [ { "key": "HINTLINE_n", "cost": n } ] } ] } ] }
    void LoadHints()
    {
        TextAsset json = Resources.Load<TextAsset>("Hints");

        JSONArray scenes = (JSONArray)JSON.Parse(json.text)["scenes"];
        for (int i = 0; i < scenes.Count; i++)
        {
            JSONArray majors = (JSONArray)scenes[i]["majorHints"];
            MajorHint[] sceneHints = new MajorHint[majors.Count];
            for (int j = 0; j < majors.Count; j++)
            {
                JSONNode major = majors[j];
                JSONArray lines = (JSONArray)major["lines"];
                HintLine[] hintLines = new HintLine[lines.Count];
                for (int k = 0; k < lines.Count; k++)
                {
                    hintLines[k] = HintLine.MakeHint(lines[k]["key"].Value, lines[k]["cost"].AsInt);
                }
                sceneHints[j] = MajorHint.MakeMajorHint(major["titleKey"].Value, major["roomName"].Value, hintLines);
            }
            hintsByScene[scenes[i]["name"].Value] = sceneHints;
        }
    }
}
