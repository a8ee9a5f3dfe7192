// Stand-in for HutongGames.PlayMaker.FsmEvent (PlayMaker): an event by name.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmEvent
    {
        public string Name { get; set; }

        public FsmEvent() { }
        public FsmEvent(string name) { Name = name; }

        public override string ToString() => Name;
    }
}
