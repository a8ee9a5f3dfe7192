// Stand-in for UnityEngine.AudioClip (Unity engine): a named sound with no samples.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
