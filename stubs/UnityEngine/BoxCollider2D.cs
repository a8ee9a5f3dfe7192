// Stand-in for UnityEngine.BoxCollider2D (Unity engine): a box of `size` (default 1 x 1) around the object's
// origin, placed by the transform's position, rotation and scale.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override Vector2[] WorldPolygon()
        {
            float x = size.x / 2f, y = size.y / 2f;
            return ToWorld(new[] { new Vector2(-x, -y), new Vector2(x, -y), new Vector2(x, y), new Vector2(-x, y) });
        }
    }
}
