// Stand-in for UnityEngine.MonoBehaviour (Unity engine): script lifetime calls by name, coroutines and Invoke.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void AwakeIfNeeded()
        {
            if (awoken) return;
            awoken = true;
            CallLifetime("Awake");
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

        public static void print(object message) => Debug.Log(message);

        // ---- Coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine) => StartCoroutine(routine, null);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Host.FindMethod(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            return StartCoroutine((IEnumerator)m.Invoke(this, args), methodName);
        }

        Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (owner == null || !owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine, methodName);
            Host.coroutines.Add(co);
            co.Advance();
            return co;
        }

        public void StopCoroutine(IEnumerator routine) => Host.coroutines.ForEach(c => { if (c.owner == this && c.routine == routine) c.done = true; });
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.done = true; }
        public void StopCoroutine(string methodName) => Host.coroutines.ForEach(c => { if (c.owner == this && c.methodName == methodName) c.done = true; });
        public void StopAllCoroutines() => Host.coroutines.ForEach(c => { if (c.owner == this) c.done = true; });

        // ---- Invoke ----

        public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Invocation(this, methodName, time, -1f));
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.invokes.Add(new Host.Invocation(this, methodName, time, repeatRate));
        public void CancelInvoke() => Host.invokes.RemoveAll(i => i.owner == this);
        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.owner == this && i.methodName == methodName);
        public bool IsInvoking() => Host.invokes.Exists(i => i.owner == this);
        public bool IsInvoking(string methodName) => Host.invokes.Exists(i => i.owner == this && i.methodName == methodName);
    }
}
