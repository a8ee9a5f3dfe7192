// Stand-in for UnityEngine.Physics2D (Unity engine): point queries over the colliders of active objects, and
// the per-frame work the host runs: OnMouseDown under a new press, OnTriggerEnter2D/Exit2D for overlapping pairs.
// No bodies, forces or collisions: only hit and overlap tests.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static class Physics2D
    {
        const float Epsilon = 1e-4f;
        // Pairs that overlap now, with their objects (kept so that a destroyed side can still be told).
        static readonly Dictionary<(Collider2D, Collider2D), (GameObject, GameObject)> touching =
            new Dictionary<(Collider2D, Collider2D), (GameObject, GameObject)>(new PairComparer());

        /// <summary>The collider containing the point with the lowest z, or null.</summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            Collider2D best = null;
            foreach (Collider2D c in OverlapPointAll(point))
                if (best == null || c.transform.position.z < best.transform.position.z)
                    best = c;
            return best;
        }

        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            var hits = new List<Collider2D>();
            foreach (Collider2D c in LiveColliders())
                if (c.OverlapPoint(point)) hits.Add(c);
            return hits.ToArray();
        }

        static List<Collider2D> LiveColliders()
        {
            var live = new List<Collider2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
                if (IsLive(c)) live.Add(c);
            return live;
        }

        static bool IsLive(Collider2D c) => c != null && c.enabled && c.gameObject.activeInHierarchy;

        // Run by the host each frame after the input is updated.
        internal static void FrameUpdate()
        {
            // Triggers are checked once per call, which the host makes each frame, rather than in
            // Unity's fixed physics steps. OnTriggerStay2D is never sent.
            List<Collider2D> live = LiveColliders();

            foreach (var entry in new List<KeyValuePair<(Collider2D, Collider2D), (GameObject, GameObject)>>(touching))
            {
                var (a, b) = entry.Key;
                var (ga, gb) = entry.Value;
                if (IsLive(a) && IsLive(b) && Overlaps(a, b)) continue;
                touching.Remove(entry.Key);
                Send(ga, "OnTriggerExit2D", b);
                Send(gb, "OnTriggerExit2D", a);
            }

            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i], b = live[j];
                    // A pair needs only one trigger and no Rigidbody2D. In Unity, one side must
                    // have a Rigidbody2D. Two non-trigger colliders get no message here, where
                    // Unity would send OnCollisionEnter2D.
                    if (!a.isTrigger && !b.isTrigger || a.gameObject == b.gameObject) continue;
                    if (touching.ContainsKey((a, b)) || !IsLive(a) || !IsLive(b) || !Overlaps(a, b)) continue;
                    touching.Add((a, b), (a.gameObject, b.gameObject));
                    Send(a.gameObject, "OnTriggerEnter2D", b);
                    Send(b.gameObject, "OnTriggerEnter2D", a);
                }

            if (Input.pressed && Camera.main != null)
            {
                Collider2D hit = OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
                if (hit != null)
                    hit.gameObject.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
            }
        }

        static void Send(GameObject to, string message, Collider2D other)
        {
            if (to != null) to.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
        }

        internal static void ResetState() => touching.Clear();

        // Shapes overlap when they share some area (touching edges do not count).
        internal static bool Overlaps(Collider2D a, Collider2D b)
        {
            bool ca = a.WorldCircle(out Vector2 pa, out float ra);
            bool cb = b.WorldCircle(out Vector2 pb, out float rb);
            if (ca && cb) return (pa - pb).magnitude < ra + rb - Epsilon;
            if (ca) return CirclePolygon(pa, ra, b.WorldPolygon());
            if (cb) return CirclePolygon(pb, rb, a.WorldPolygon());
            return PolygonsOverlap(a.WorldPolygon(), b.WorldPolygon());
        }

        // Separating-axis test (exact for convex outlines, approximate for concave ones).
        static bool PolygonsOverlap(Vector2[] p, Vector2[] q)
        {
            foreach (Vector2 axis in EdgeNormals(p)) if (Separated(axis, p, q)) return false;
            foreach (Vector2 axis in EdgeNormals(q)) if (Separated(axis, p, q)) return false;
            return true;
        }

        static bool CirclePolygon(Vector2 c, float r, Vector2[] poly)
        {
            var axes = new List<Vector2>(EdgeNormals(poly));
            Vector2 nearest = poly[0];
            foreach (Vector2 v in poly) if ((v - c).sqrMagnitude < (nearest - c).sqrMagnitude) nearest = v;
            if ((nearest - c).sqrMagnitude > 0f) axes.Add((nearest - c).normalized);
            foreach (Vector2 axis in axes)
            {
                Project(axis, poly, out float min, out float max);
                float d = Vector2.Dot(axis, c);
                if (d + r <= min + Epsilon || d - r >= max - Epsilon) return false;
            }
            return true;
        }

        static IEnumerable<Vector2> EdgeNormals(Vector2[] poly)
        {
            for (int i = 0; i < poly.Length; i++)
            {
                Vector2 e = poly[(i + 1) % poly.Length] - poly[i];
                if (e.sqrMagnitude > 0f) yield return new Vector2(-e.y, e.x).normalized;
            }
        }

        static bool Separated(Vector2 axis, Vector2[] p, Vector2[] q)
        {
            Project(axis, p, out float pMin, out float pMax);
            Project(axis, q, out float qMin, out float qMax);
            return pMax <= qMin + Epsilon || qMax <= pMin + Epsilon;
        }

        static void Project(Vector2 axis, Vector2[] poly, out float min, out float max)
        {
            min = float.MaxValue;
            max = float.MinValue;
            foreach (Vector2 v in poly)
            {
                float d = Vector2.Dot(axis, v);
                if (d < min) min = d;
                if (d > max) max = d;
            }
        }

        // A pair is the same in either order, compared by reference (destroyed colliders included).
        class PairComparer : IEqualityComparer<(Collider2D, Collider2D)>
        {
            public bool Equals((Collider2D, Collider2D) x, (Collider2D, Collider2D) y) =>
                ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2) ||
                ReferenceEquals(x.Item1, y.Item2) && ReferenceEquals(x.Item2, y.Item1);

            public int GetHashCode((Collider2D, Collider2D) p) =>
                RuntimeHelpers.GetHashCode(p.Item1) ^ RuntimeHelpers.GetHashCode(p.Item2);
        }
    }
}
