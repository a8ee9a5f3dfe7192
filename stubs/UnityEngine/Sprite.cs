// Stand-in for UnityEngine.Sprite (Unity engine): a named image of a size in units (pixels / pixelsPerUnit),
// with its pivot. Tests make one with `new Sprite(name)` (one unit square); Sprite.Create cuts one from a texture.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }          // in pixels, from the rect's corner
        public float pixelsPerUnit { get; private set; } = 100f;

        /// <summary>A sprite of one unit square, pivot at its centre.</summary>
        public Sprite(string name)
        {
            this.name = name;
            rect = new Rect(0, 0, pixelsPerUnit, pixelsPerUnit);
            pivot = new Vector2(rect.width / 2f, rect.height / 2f);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            var sprite = new Sprite(texture != null ? texture.name : "Sprite");
            sprite.texture = texture;
            sprite.rect = rect;
            sprite.pixelsPerUnit = pixelsPerUnit;
            sprite.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            return sprite;
        }

        /// <summary>The sprite's box in units, relative to its pivot.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 size = new Vector3(rect.width, rect.height, 0f) / pixelsPerUnit;
                Vector3 centre = new Vector3(rect.width / 2f - pivot.x, rect.height / 2f - pivot.y, 0f) / pixelsPerUnit;
                return new Bounds(centre, size);
            }
        }
    }
}
