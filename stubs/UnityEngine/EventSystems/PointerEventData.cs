// Stand-in for UnityEngine.EventSystems.PointerEventData (Unity UI): the data of a click (the scripts read none of it).
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }
}
