/*
 * Serializable data for one hint line: its localization key, its star cost and whether it has been
 * bought or completed.
 */
using System;
using UnityEngine;

[Serializable]
public class HintLine
{
    public string hintlineKey;
    public bool completed = false;
    public bool purchased = false;
    public int cost;

    void Start()
    {
    }

    void Update()
    {
    }

    public string LocalizedHintText() { return I2.Loc.ScriptLocalization.Get("Hint/" + hintlineKey); }

    /// <summary>
    /// purchased keeps its default value of false.
    /// </summary>
    public static HintLine MakeHint(string key, int starCost)
    {
        var line = new HintLine();
        line.hintlineKey = key;
        line.completed = false;
        line.cost = starCost;

        return line;
    }
}
