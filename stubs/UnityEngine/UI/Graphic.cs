// Stand-in for UnityEngine.UI.Graphic (Unity UI): the base of UI elements that have a colour; nothing is drawn.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }
}
