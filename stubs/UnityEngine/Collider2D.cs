// Stand-in for UnityEngine.Collider2D (Unity engine): a 2D shape in world space (from the transform), with
// point and overlap tests. Subclasses give the shape as a world polygon or a world circle.
namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;

        /// <summary>The shape's corners in world space, or null for a circle.</summary>
        internal virtual Vector2[] WorldPolygon() => null;

        internal virtual bool WorldCircle(out Vector2 centre, out float radius)
        {
            centre = Vector2.zero;
            radius = 0f;
            return false;
        }

        public bool OverlapPoint(Vector2 point)
        {
            if (WorldCircle(out Vector2 c, out float r))
                return (point - c).sqrMagnitude <= r * r;
            Vector2[] poly = WorldPolygon();
            return poly != null && PolygonContains(poly, point);
        }

        // Crossing-number test: works for concave outlines too.
        internal static bool PolygonContains(Vector2[] poly, Vector2 p)
        {
            bool inside = false;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
            {
                Vector2 a = poly[i], b = poly[j];
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
                    inside = !inside;
            }
            return inside;
        }

        internal Vector2[] ToWorld(Vector2[] local)
        {
            var world = new Vector2[local.Length];
            for (int i = 0; i < local.Length; i++)
                world[i] = transform.TransformPoint(local[i]);
            return world;
        }
    }
}
