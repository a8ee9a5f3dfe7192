// Stand-in for UnityEngine.EventSystems.PointerEventData (Unity UI): where a click happened, in screen points.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }
}
