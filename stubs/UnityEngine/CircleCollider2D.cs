// Stand-in for UnityEngine.CircleCollider2D (Unity engine): a circle of `radius` (default 0.5) around the
// object's position, scaled by the larger of the transform's |lossyScale| x and y.
namespace UnityEngine
{
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override bool WorldCircle(out Vector2 centre, out float worldRadius)
        {
            Vector3 s = transform.lossyScale;
            centre = transform.position;
            worldRadius = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
            return true;
        }
    }
}
