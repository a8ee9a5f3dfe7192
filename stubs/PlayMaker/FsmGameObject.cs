// Stand-in for HutongGames.PlayMaker.FsmGameObject (PlayMaker): a named variable holding a GameObject.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmGameObject : NamedVariable
    {
        public UnityEngine.GameObject Value { get; set; }

        public static implicit operator FsmGameObject(UnityEngine.GameObject value) => new FsmGameObject { Value = value };

        public override string ToString() => Value != null ? Value.name : "None";
    }
}
