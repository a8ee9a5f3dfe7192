// Stand-in for UnityEngine.PolygonCollider2D (Unity engine): one outline of local points (default a unit
// square), placed by the transform. No outline is traced from the sprite.
namespace UnityEngine
{
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points =
        {
            new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f)
        };

        internal override Vector2[] WorldPolygon() => ToWorld(points);
    }
}
