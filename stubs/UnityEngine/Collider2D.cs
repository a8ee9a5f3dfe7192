// Stand-in for UnityEngine.Collider2D (Unity engine): a 2D shape in world space (from the transform), with
// point and overlap tests. Subclasses give the shape as a world polygon or a world circle.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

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

        public Bounds bounds
        {
            get
            {
                if (WorldCircle(out Vector2 c, out float r))
                    return new Bounds(new Vector3(c.x, c.y, transform.position.z), new Vector3(2 * r, 2 * r, 0f));
                Vector2[] poly = WorldPolygon();
                Vector2 min = poly[0], max = poly[0];
                foreach (Vector2 p in poly) { min = Vector2.Min(min, p); max = Vector2.Max(max, p); }
                Vector2 mid = (min + max) / 2f, size = max - min;
                return new Bounds(new Vector3(mid.x, mid.y, transform.position.z), new Vector3(size.x, size.y, 0f));
            }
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
                world[i] = transform.TransformPoint(local[i] + offset);
            return world;
        }
    }
}
