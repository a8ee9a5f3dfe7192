// Stand-in for HutongGames.PlayMaker.Actions.SetEventProperties (PlayMaker): the properties that go with the next event.
using System.Collections.Generic;

namespace HutongGames.PlayMaker.Actions
{
    public class SetEventProperties
    {
        public static Dictionary<string, object> properties;
    }
}
