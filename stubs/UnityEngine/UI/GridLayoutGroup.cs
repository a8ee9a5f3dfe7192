// Stand-in for UnityEngine.UI.GridLayoutGroup (Unity UI): the grid's cell size and spacing as set; children
// are not laid out.
namespace UnityEngine.UI
{
    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 cellSize = new Vector2(100f, 100f);
        public Vector2 spacing = Vector2.zero;
    }
}
