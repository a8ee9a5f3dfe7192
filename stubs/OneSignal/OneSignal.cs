// Stand-in for OneSignal (OneSignal push SDK): tags are recorded and logged.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
    // The tags sent, last value per key.
    public static readonly Dictionary<string, string> tags = new Dictionary<string, string>();

    public static void SendTag(string key, string value)
    {
        tags[key] = value;
        Debug.Log("OneSignal.SendTag " + key + " = " + value);
    }

    internal static void ResetState()
    {
        tags.Clear();
    }
}
