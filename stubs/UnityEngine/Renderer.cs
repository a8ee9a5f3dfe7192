// Stand-in for UnityEngine.Renderer (Unity engine): visibility and sorting settings; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";

        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }
}
