// Stand-in for HutongGames.PlayMaker.FsmBool (PlayMaker): a named variable holding a bool.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmBool : NamedVariable
    {
        public bool Value { get; set; }

        public static implicit operator FsmBool(bool value) => new FsmBool { Value = value };

        public override string ToString() => Value.ToString();
    }
}
