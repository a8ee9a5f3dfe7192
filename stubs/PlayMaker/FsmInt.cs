// Stand-in for HutongGames.PlayMaker.FsmInt (PlayMaker): a named variable holding an int.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmInt : NamedVariable
    {
        public int Value { get; set; }

        public static implicit operator FsmInt(int value) => new FsmInt { Value = value };

        public override string ToString() => Value.ToString();
    }
}
