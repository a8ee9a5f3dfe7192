// Stand-in for the Unity player (host): the frame loop, reset, the build list and registered resources.
// Other parts of Host: HostInput.cs (pointer and keys), HostHooks.cs (the other stand-ins' hooks).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Host
    {
        internal static double timeNow;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Object> destroyQueue = new List<Object>();

        /// <summary>Exceptions thrown by scripts called from the engine (logged and skipped, as Unity does).</summary>
        public static readonly List<Exception> exceptions = new List<Exception>();

        static partial void BeginFrameInput();
        static partial void BeforeUpdate();
        static partial void ResetInput();
        static partial void ResetOtherStubs();

        /// <summary>One frame: time, input, Start/Update, coroutines and Invoke, then Destroy and a scene load.</summary>
        public static void Step(float dt = 1f / 60f)
        {
            Time.deltaTime = dt;
            timeNow += Time.deltaTime;
            Time.frameCount++;
            // Scripts start before the frame's physics and input, as Unity runs Start before them;
            // those made by input or triggers start before the Update pass.
            StartNew(Scripts());
            BeginFrameInput();
            BeforeUpdate();

            List<MonoBehaviour> scripts = Scripts();
            StartNew(scripts);
            foreach (MonoBehaviour mb in scripts)
                if (Live(mb) && mb.started) mb.CallLifetime("Update");

            RunCoroutines();
            RunInvokes();

            List<Object> doomed = destroyQueue.ToList();
            destroyQueue.Clear();
            foreach (Object obj in doomed) Object.DestroyNow(obj);
            SceneManager.FinishPendingLoad();
        }

        /// <summary>Frames of dt until that much game time has passed.</summary>
        public static void Run(float seconds, float dt = 1f / 60f)
        {
            int frames = (int)Math.Ceiling(seconds / dt - 1e-4);
            for (int i = 0; i < frames; i++) Step(dt);
        }

        /// <summary>An empty world: no objects, time 0, empty PlayerPrefs, resources and logs, one scene "Main".</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToList())
            {
                foreach (Component c in go.components) c.destroyed = true;
                go.destroyed = true;
                go.running = false;
            }
            GameObject.all.Clear();
            timeNow = 0;
            Time.deltaTime = 0;
            Time.frameCount = 0;
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            exceptions.Clear();
            PlayerPrefs.DeleteAll();
            Resources.registered.Clear();
            SetScenes("Main");
            Application.ResetState();
            Debug.ResetState();
            ResetInput();
            ResetOtherStubs();
        }

        /// <summary>The build list; scene 0 becomes the active one.</summary>
        public static void SetScenes(params string[] names)
        {
            SceneManager.buildList.Clear();
            SceneManager.buildList.AddRange(names);
            SceneManager.active = 0;
            SceneManager.pending = null;
        }

        /// <summary>What Resources.Load(path) returns. A GameObject becomes a prefab: out of the scene.</summary>
        public static void RegisterResource(string path, Object obj)
        {
            Resources.registered[path] = obj;
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go == null) return;
            go = go.transform.root.gameObject;
            go.isAsset = true;
            go.RefreshActive();
        }

        /// <summary>A new GameObject that is a prefab from the start: its components get no Awake until cloned.</summary>
        public static GameObject NewPrefab(string name) => new GameObject(name, true);

        static List<MonoBehaviour> Scripts() =>
            GameObject.all.Where(g => g.running).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static void StartNew(List<MonoBehaviour> scripts)
        {
            foreach (MonoBehaviour mb in scripts)
                if (Live(mb) && !mb.started) { mb.started = true; mb.CallLifetime("Start"); }
        }

        static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.owner.running;

        internal static void QueueDestroy(Object obj) => destroyQueue.Add(obj);

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (!co.done && (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)) co.done = true;
                if (!co.done && co.Ready()) co.Advance();
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string methodName;
            internal readonly int frame = Time.frameCount;
            internal readonly double due;

            internal Invocation(MonoBehaviour owner, string methodName, float delay)
            {
                this.owner = owner;
                this.methodName = methodName;
                due = timeNow + delay;
            }
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in invokes.ToList())
            {
                if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                if (Time.frameCount <= inv.frame || timeNow < inv.due - 1e-6) continue;
                invokes.Remove(inv);
                MethodInfo m = FindMethod(inv.owner.GetType(), inv.methodName, null);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.methodName + " couldn't be called.");
                else Call(inv.owner, m, null);
            }
        }

        // ---- Calling scripts by name ----

        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

        // A method of that name with no parameter or one (private or public, also inherited), fit for the argument.
        internal static MethodInfo FindMethod(Type type, string name, object arg)
        {
            if (!methodCache.TryGetValue((type, name), out MethodInfo[] found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters));
                methodCache[(type, name)] = found = list.ToArray();
            }
            if (arg != null)
            {
                MethodInfo withArg = found.FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg));
                if (withArg != null) return withArg;
            }
            return found.FirstOrDefault(m => m.GetParameters().Length == 0) ?? found.FirstOrDefault();
        }

        // Invokes a script method; an exception is logged and kept in `exceptions`, as Unity logs and goes on.
        internal static object Call(object target, MethodInfo m, object arg)
        {
            object[] args = null;
            if (m.GetParameters().Length == 1)
            {
                Type p = m.GetParameters()[0].ParameterType;
                args = new[] { arg ?? (p.IsValueType ? Activator.CreateInstance(p) : null) };
            }
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            catch (ArgumentException e) { Report(e); }
            return null;
        }

        internal static void Report(Exception e)
        {
            exceptions.Add(e);
            Debug.LogException(e);
        }
    }
}
