// Stand-in for HutongGames.PlayMaker.FsmVariables (PlayMaker): an FSM's (or the global) variables by name.
using System.Collections.Generic;

namespace HutongGames.PlayMaker
{
    public class FsmVariables
    {
        public static FsmVariables GlobalVariables { get; private set; } = new FsmVariables();

        // Keyed by type and name; a variable is made on first use and the same one returned after.
        readonly Dictionary<string, NamedVariable> variables = new Dictionary<string, NamedVariable>();

        public FsmInt GetFsmInt(string name) => Get<FsmInt>(name);
        public FsmGameObject GetFsmGameObject(string name) => Get<FsmGameObject>(name);
        public FsmVector3 GetFsmVector3(string name) => Get<FsmVector3>(name);

        T Get<T>(string name) where T : NamedVariable, new()
        {
            string key = typeof(T).Name + ":" + name;
            if (!variables.TryGetValue(key, out NamedVariable variable))
            {
                variable = new T { Name = name };
                variables[key] = variable;
            }
            return (T)variable;
        }

        internal FsmVariables Copy()
        {
            FsmVariables copy = new FsmVariables();
            foreach (KeyValuePair<string, NamedVariable> pair in variables)
                copy.variables[pair.Key] = pair.Value.Copy();
            return copy;
        }

        // Host.Reset: fresh globals, event data and event properties.
        internal static void ResetState()
        {
            GlobalVariables = new FsmVariables();
            Fsm.EventData = new FsmEventData();
            Actions.SetEventProperties.properties = null;
        }
    }
}
