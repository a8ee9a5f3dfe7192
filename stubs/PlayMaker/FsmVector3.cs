// Stand-in for HutongGames.PlayMaker.FsmVector3 (PlayMaker): a named variable holding a Vector3.
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public class FsmVector3 : NamedVariable
    {
        public UnityEngine.Vector3 Value { get; set; }

        public override string ToString() => Value.ToString();
    }
}
