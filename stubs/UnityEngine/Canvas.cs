// Stand-in for UnityEngine.Canvas (Unity engine): marks the root of a UI; its object carries the RectTransform.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}
