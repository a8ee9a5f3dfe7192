// Stand-in for UnityEngine.Screen (Unity engine): a settable screen size (default 1280 x 720) and the rotation flags.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static bool autorotateToPortrait = true;
        public static bool autorotateToPortraitUpsideDown = true;
        public static bool autorotateToLandscapeLeft = true;
        public static bool autorotateToLandscapeRight = true;

        internal static void ResetState()
        {
            width = 1280;
            height = 720;
            autorotateToPortrait = autorotateToPortraitUpsideDown = true;
            autorotateToLandscapeLeft = autorotateToLandscapeRight = true;
        }
    }
}
