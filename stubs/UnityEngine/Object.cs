// Stand-in for UnityEngine.Object (Unity engine): identity, names, Instantiate, Destroy and the Find helpers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override bool Equals(object other) => ReferenceEquals(this, other) || (other == null && !this);
        public override int GetHashCode() => id;

        static bool Alive(Object o) => (object)o != null && !o.destroyed;

        public static implicit operator bool(Object o) => Alive(o);

        public static bool operator ==(Object a, Object b)
        {
            // Here two different destroyed objects compare equal. Unity compares their instance
            // ids when neither reference is null, so there they are unequal unless they are the
            // same object.
            if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        // ---- Instantiate ----

        // The scripts instantiate GameObjects and components (with their GameObject), no other assets.
        public static T Instantiate<T>(T original) where T : Object => Clone(original, null, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Clone(original, position, rotation);

        static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(source, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            clone.name = source.name + "(Clone)";

            // Place the copy first, then let it join the scene (Awake/OnEnable see the final state).
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            clone.isAsset = false;
            clone.RefreshActive();
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, true);
            go.tag = src.tag;
            go.SetActiveSilently(src.activeSelf);
            if (src.transform is RectTransform srt) go.AddComponent<RectTransform>().sizeDelta = srt.sizeDelta;
            Transform s = src.transform, d = go.transform;
            d.localPosition = s.localPosition; d.localRotation = s.localRotation; d.localScale = s.localScale;
            map[src] = go;
            map[s] = d;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                if (c is Behaviour b) ((Behaviour)copy).SetEnabledSilently(b.enabled);
                map[c] = copy;
            }
            foreach (Transform child in s.children.ToList())
            {
                GameObject c = CloneTree(child.gameObject, map);
                c.transform.SetParent(d, false);
                c.isAsset = false;
            }
            return go;
        }

        static readonly Type[] stubBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        // Every field below the stub base classes, except [NonSerialized] ones (Unity does not copy those).
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            // Private fields are copied too, unless marked [NonSerialized]. Unity copies only
            // public fields and those marked [SerializeField].
            for (Type t = src.GetType(); t != null && Array.IndexOf(stubBases, t) < 0; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(dst, Remap(f.GetValue(src), map));
        }

        // Arrays and lists are copied (each clone owns its own, as Unity's serialized copy does);
        // references into the source hierarchy point at the copies.
        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (value is Object && map.TryGetValue(value, out var mapped)) return mapped;
            if (value is Array arr)
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            Type vt = value.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(vt);
                foreach (var item in (IList)value) list.Add(Remap(item, map));
                return list;
            }
            // Any other reference, such as a Dictionary or an instance of a [Serializable] class,
            // is shared with the source here. Unity gives the clone its own copy of a serializable
            // class, and does not copy a Dictionary at all.
            return value;
        }

        // ---- Destroy ----

        public static void Destroy(Object obj)
        {
            if (obj) Host.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj) => DestroyNow(obj);

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Transform tr) Debug.LogError("Can't destroy Transform component of '" + tr.name + "'.");
            else if (obj is Component c) c.gameObject.DestroyComponent(c);
            else obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        // ---- Find ----

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        // Components (or GameObjects) of active scene objects.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in GameObject.AllSceneObjects)
            {
                if (!go.activeInHierarchy) continue;
                if (go is T g) found.Add(g);
                found.AddRange(go.components.OfType<T>());
            }
            return found.ToArray();
        }
    }
}
