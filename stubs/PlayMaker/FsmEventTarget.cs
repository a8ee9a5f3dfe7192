// Stand-in for HutongGames.PlayMaker.FsmEventTarget (PlayMaker): where Fsm.Event sends an event.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmEventTarget
    {
        public enum EventTarget { Self, GameObject }

        public EventTarget target;
        public FsmOwnerDefault gameObject = new FsmOwnerDefault();
    }
}
