// Stand-in for UnityEngine.CanvasGroup (Unity engine): the group's alpha, kept as set.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }
}
