// Stand-in for HutongGames.PlayMaker.FsmFloat (PlayMaker): a named variable holding a float.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmFloat : NamedVariable
    {
        public float Value { get; set; }

        public FsmFloat() { }
        public FsmFloat(string name) { Name = name; }

        public static implicit operator FsmFloat(float value) => new FsmFloat { Value = value };

        public override string ToString() => Value.ToString();
    }
}
