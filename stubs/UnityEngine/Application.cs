// Stand-in for UnityEngine.Application (Unity engine): the platform (set by the host) and recorded URL opens.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        /// <summary>URLs passed to OpenURL, in order.</summary>
        public static readonly List<string> openedUrls = new List<string>();

        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
            Debug.Log("Application.OpenURL: " + url);
        }

        internal static void ResetState()
        {
            platform = RuntimePlatform.Android;
            openedUrls.Clear();
        }
    }
}
