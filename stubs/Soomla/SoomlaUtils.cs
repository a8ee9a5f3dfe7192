// Stand-in for Soomla.SoomlaUtils (Soomla Store): logging helpers.
using UnityEngine;

namespace Soomla
{
    public static class SoomlaUtils
    {
        public static void LogError(string tag, string message) { Debug.LogError(tag + " " + message); }
    }
}
