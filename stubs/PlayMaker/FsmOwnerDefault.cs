// Stand-in for HutongGames.PlayMaker.FsmOwnerDefault (PlayMaker): the owner or a chosen GameObject.
namespace HutongGames.PlayMaker
{
    public enum OwnerDefaultOption { UseOwner, SpecifyGameObject }

    [System.Serializable]
    public class FsmOwnerDefault
    {
        public OwnerDefaultOption OwnerOption { get; set; }
        public FsmGameObject GameObject { get; set; } = new FsmGameObject();
    }
}
