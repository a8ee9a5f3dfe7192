// Stand-in for UnityEngine.SpriteRenderer (Unity engine): a sprite and a tint colour; its bounds are
// the sprite's box in units, placed by the transform. Nothing is drawn.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                Bounds local = sprite.bounds;
                Vector3 min = local.min, max = local.max;
                Vector3 lo = Vector3.one * float.MaxValue, hi = Vector3.one * float.MinValue;
                foreach (Vector3 corner in new[] { min, new Vector3(max.x, min.y, 0f), max, new Vector3(min.x, max.y, 0f) })
                {
                    Vector3 w = transform.TransformPoint(new Vector3(corner.x, corner.y, 0f));
                    lo = Vector3.Min(lo, w);
                    hi = Vector3.Max(hi, w);
                }
                return new Bounds((lo + hi) / 2f, hi - lo);
            }
        }
    }
}
