// Stand-in for HutongGames.PlayMaker.FsmEventData (PlayMaker): data that goes with an event.
namespace HutongGames.PlayMaker
{
    public class FsmEventData
    {
        public string StringData;
    }
}
