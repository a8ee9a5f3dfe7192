// Stand-in for UnityEngine.MonoBehaviour (Unity engine): script lifetime calls by name, coroutines and Invoke.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Awake (the first time), then OnEnable if it is still enabled and its object running.
        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                CallLifetime("Awake");
            }
            if (enabled && owner.running && !destroyed) CallLifetime("OnEnable");
        }

        // Calls a parameterless method of that name (private or public) if the script has one.
        // A Start that is a coroutine is started as one.
        internal void CallLifetime(string methodName)
        {
            MethodInfo m = Host.FindMethod(GetType(), methodName, null);
            if (m == null || m.GetParameters().Length != 0) return;
            object result = Host.Call(this, m, null);
            if (result is IEnumerator routine && !destroyed) StartCoroutine(routine);
        }

        // On destruction of an awoken script: OnDisable (if it was enabled and running), then OnDestroy.
        internal void CallDestroy()
        {
            if (!awoken) return;
            if (enabled && owner.running) CallLifetime("OnDisable");
            CallLifetime("OnDestroy");
        }

        // ---- Coroutines ----

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Host.FindMethod(GetType(), methodName, null);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            Host.coroutines.Add(co);
            co.Advance();
            return co;
        }

        public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Invocation(this, methodName, time));
    }
}
