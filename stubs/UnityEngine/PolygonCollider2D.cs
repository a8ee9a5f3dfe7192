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

        public int pathCount => 1;
        public Vector2[] GetPath(int index) => (Vector2[])points.Clone();
        public void SetPath(int index, Vector2[] path) => points = (Vector2[])path.Clone();

        internal override Vector2[] WorldPolygon() => ToWorld(points);
    }
}
