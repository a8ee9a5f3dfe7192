// Stand-in for UnityEngine.Social (Unity engine): achievement progress is recorded in `reported`, logged and
// answered with success; no game service is reached.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        public static readonly List<(string id, double progress)> reported = new List<(string, double)>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reported.Add((achievementID, progress));
            Debug.Log("Achievement progress reported: " + achievementID + " " + progress);
            callback?.Invoke(true);
        }

        internal static void ResetState() => reported.Clear();
    }
}
