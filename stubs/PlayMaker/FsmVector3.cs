// Stand-in for HutongGames.PlayMaker.FsmVector3 (PlayMaker): a named variable holding a Vector3.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmVector3 : NamedVariable
    {
        public UnityEngine.Vector3 Value { get; set; }

        public FsmVector3() { }
        public FsmVector3(string name) { Name = name; }

        public static implicit operator FsmVector3(UnityEngine.Vector3 value) => new FsmVector3 { Value = value };

        public override string ToString() => Value.ToString();
    }
}
