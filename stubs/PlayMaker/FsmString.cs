// Stand-in for HutongGames.PlayMaker.FsmString (PlayMaker): a named variable holding a string.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmString : NamedVariable
    {
        public string Value { get; set; }

        public static implicit operator FsmString(string value) => new FsmString { Value = value };

        public override string ToString() => Value ?? "";
    }
}
