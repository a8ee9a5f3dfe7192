// Stand-in for UnityEngine.CanvasGroup (Unity engine): the group's alpha and interaction flags, kept as set.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}
