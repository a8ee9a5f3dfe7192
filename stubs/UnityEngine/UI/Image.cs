// Stand-in for UnityEngine.UI.Image (Unity UI): the sprite it shows, kept as set.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        public Sprite sprite;
    }
}
