/*
 * Serializable group of hint lines under one localized title, optionally tied to a room name that
 * HintManager compares with the current room.
 */
using I2.Loc;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MajorHint
{
    public String titleKey;
    public List<HintLine> subhints = new List<HintLine>();
    public string roomName = "";

    void Start()
    {

    }

    public string LocalizedTitle() { return ScriptLocalization.Get("MajorHintTitle/" + titleKey); }
    /// <summary>
    /// A group counts as done once its last line is done; an empty list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public bool Completed()
    {
        return subhints[subhints.Count - 1].completed;
    }

    public static MajorHint MakeMajorHint(String key, String room, HintLine[] hints)
    {
        var item = new MajorHint();
        for (int i = 0; i < hints.Length; i++)
        {
            item.subhints.Add(hints[i]);
        }
        item.titleKey = key;
        item.roomName = room;
        return item;
    }

    void Update()
    {

    }
}
