// Stand-in for UnityEngine.RectTransform (Unity engine): a UI transform with a size, its anchors and pivot
// always at the centre (so the anchored position is the local position).
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);

        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        // The rect around the pivot: with both anchors at one point it is sizeDelta big.
        public Rect rect => new Rect(-sizeDelta / 2f, sizeDelta);

        // The lower-left and upper-right corners relative to the anchor; setting one keeps the other.
        public Vector2 offsetMin
        {
            get => anchoredPosition - sizeDelta / 2f;
            set
            {
                Vector2 d = value - offsetMin;
                sizeDelta -= d;
                anchoredPosition += d / 2f;
            }
        }

        public Vector2 offsetMax
        {
            get => anchoredPosition + sizeDelta / 2f;
            set
            {
                Vector2 d = value - offsetMax;
                sizeDelta += d;
                anchoredPosition += d / 2f;
            }
        }
    }
}
