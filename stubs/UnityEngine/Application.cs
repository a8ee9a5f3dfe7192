// Stand-in for UnityEngine.Application (Unity engine): the platform (set by the host) and recorded URL opens and quits.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static bool isEditor => false;
        public static bool isPlaying => true;
        /// <summary>URLs passed to OpenURL, in order.</summary>
        public static readonly List<string> openedUrls = new List<string>();
        public static bool quitCalled;

        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            quitCalled = true;
            Debug.Log("Application.Quit");
        }

        internal static void ResetState()
        {
            platform = RuntimePlatform.Android;
            openedUrls.Clear();
            quitCalled = false;
        }
    }
}
