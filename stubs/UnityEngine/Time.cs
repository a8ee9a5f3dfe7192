// Stand-in for UnityEngine.Time (Unity engine): game time, advanced by Host.Step.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Host.timeNow;
        public static int frameCount { get; internal set; }
    }
}
