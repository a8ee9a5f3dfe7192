// Stand-in for UnityEngine.Space (Unity engine): the frame of Rotate and Translate.
namespace UnityEngine
{
    public enum Space { World, Self }
}
