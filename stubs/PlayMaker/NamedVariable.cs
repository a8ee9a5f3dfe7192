// Stand-in for HutongGames.PlayMaker.NamedVariable (PlayMaker): base of the Fsm* variables.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public abstract class NamedVariable
    {
        public string Name { get; set; }

        internal NamedVariable Copy() => (NamedVariable)MemberwiseClone();
    }
}
