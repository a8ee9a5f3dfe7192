// Stand-in for Facebook.Unity.FB (Facebook SDK): Init is recorded and logged; nothing is contacted.
using System;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static int initCount;

        public static void Init(Action onInitComplete = null)
        {
            IsInitialized = true;
            initCount++;
            Debug.Log("FB.Init");
            onInitComplete?.Invoke();
        }

        internal static void ResetState()
        {
            IsInitialized = false;
            initCount = 0;
        }
    }
}
