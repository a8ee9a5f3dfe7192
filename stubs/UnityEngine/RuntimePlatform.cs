// Stand-in for UnityEngine.RuntimePlatform (Unity engine): the platforms the game checks for.
namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, IPhonePlayer = 8, Android = 11 }
}
