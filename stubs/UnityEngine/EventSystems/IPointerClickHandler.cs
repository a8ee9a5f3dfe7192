// Stand-in for UnityEngine.EventSystems.IPointerClickHandler (Unity UI): a UI element that takes clicks.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
