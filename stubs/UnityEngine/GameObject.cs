// Stand-in for UnityEngine.GameObject (Unity engine): components, activity, tags, messages and the scene's object list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Every live GameObject, in creation order; the scene is the ones whose root is not an asset.
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;            // a registered resource (prefab): not in the scene
        internal bool dontDestroyOnLoad;
        internal bool running;            // active in the hierarchy and in the scene: gets the lifetime calls
        bool active = true;

        public GameObject(string name) : this(name, false)
        {
            RefreshActive();
        }

        // An object that is not yet in the scene (a clone being built, or a prefab made by the host).
        internal GameObject(string name, bool asAsset)
        {
            this.name = name;
            isAsset = asAsset;
            Attach(new Transform());
            all.Add(this);
        }

        /// <summary>Live GameObjects of the scene (active or not), not prefabs or destroyed ones.</summary>
        internal static List<GameObject> AllSceneObjects => all.Where(g => g.inScene).ToList();

        internal bool inScene => !destroyed && !transform.root.gameObject.isAsset;

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public bool CompareTag(string tag) => this.tag == tag;

        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            RefreshActive();
        }

        internal void SetActiveSilently(bool value) => active = value;

        // Brings `running` of this object and its children up to date, with Awake/OnEnable/OnDisable.
        internal void RefreshActive()
        {
            if (destroyed) return;
            bool now = activeInHierarchy && inScene;
            if (now != running)
            {
                running = now;
                foreach (var mb in components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.destroyed) continue;
                    if (running) mb.Activate();
                    else if (mb.enabled && mb.awoken) mb.CallLifetime("OnDisable");
                }
            }
            foreach (Transform child in transform.children.ToList()) child.gameObject.RefreshActive();
        }

        // ---- Components ----

        internal void Attach(Component c)
        {
            c.owner = this;
            if (c is Transform t) { transform = t; components.Insert(0, t); }
            else components.Add(c);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transform;
            if (type == typeof(RectTransform)) return ToRectTransform();
            // A required abstract type (Collider2D) cannot be added: the scene must hold a concrete one.
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!req.m_Type0.IsAbstract && GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            FillSerializedLists(c);
            Attach(c);
            if (c is MonoBehaviour mb && running) mb.Activate();
            return c;
        }

        // Unity's serializer never leaves a serialized list or array of a script null: it starts empty.
        static void FillSerializedLists(Component c)
        {
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    bool list = (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1) || (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>));
                    if (serialized && list && !f.IsDefined(typeof(NonSerializedAttribute), false) && f.GetValue(c) == null)
                        f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
                }
        }

        // Swaps the plain Transform for a RectTransform (as Unity does for UI objects), keeping place and children.
        RectTransform ToRectTransform()
        {
            if (transform is RectTransform existing) return existing;
            Transform old = transform;
            var rt = new RectTransform();
            rt.owner = this;
            rt.TakeOver(old);
            components[0] = rt;
            transform = rt;
            old.destroyed = true;
            return rt;
        }

        internal void DestroyComponent(Component c)
        {
            (c as MonoBehaviour)?.CallDestroy();
            components.Remove(c);
            c.destroyed = true;
        }

        // Destroys this object and its children (OnDisable, then OnDestroy), and detaches it.
        internal void DestroyTree()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyTree();
            foreach (var mb in components.OfType<MonoBehaviour>().ToList()) mb.CallDestroy();
            running = false;
            transform.DetachSilently();
            foreach (Component c in components) c.destroyed = true;
            destroyed = true;
            all.Remove(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // Depth first, this object first; inactive objects are skipped unless includeInactive.
        internal IEnumerable<GameObject> Descendants(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject g in child.gameObject.Descendants(includeInactive)) yield return g;
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
            => Descendants(includeInactive).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
            => Descendants(includeInactive).SelectMany(g => g.components).OfType<T>().ToArray();

        // ---- Messages ----

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            for (Transform t = transform; t != null; t = t.parent) any |= t.gameObject.Deliver(methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Calls the method of that name on every MonoBehaviour here; true when one had it.
        internal bool Deliver(string methodName, object value)
        {
            bool any = false;
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.destroyed) continue;
                MethodInfo m = Host.FindMethod(mb.GetType(), methodName, value);
                if (m == null) continue;
                any = true;
                Host.Call(mb, m, value);
            }
            return any;
        }

        // ---- Finding ----

        // By name, or by a path "Parent/Child" (a leading '/' means from a root); active objects only.
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject g in AllSceneObjects)
            {
                if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
                Transform t = g.transform;
                int i = parts.Length - 1;
                while (i > 0 && t.parent != null && t.parent.name == parts[i - 1]) { t = t.parent; i--; }
                if (i == 0 && (!name.StartsWith("/") || t.parent == null)) return g;
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag)
            => AllSceneObjects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }
}
