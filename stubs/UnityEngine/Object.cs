// Stands in for the Unity engine: UnityEngine.Object (identity, destroy, instantiate, find) and the attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
#pragma warning disable SYSLIB0050 // the serialization flags are read as the engine's serializer reads them

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { internal readonly Type[] Types; public RequireComponent(Type t) { Types = new[] { t }; } public RequireComponent(Type t, Type u) { Types = new[] { t, u }; } }

    public class Object
    {
        static int _nextId;
        readonly int _id = System.Threading.Interlocked.Increment(ref _nextId);
        string _name;
        internal bool _destroyed;
        internal bool _dontDestroy;

        public virtual string name { get { return _name ?? ""; } set { _name = value; } }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() { return _id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return _id; }
        public override bool Equals(object other) { return other is Object o ? this == o : (other == null && _destroyed); }

        static bool Alive(Object o) { return (object)o != null && !o._destroyed; }
        public static implicit operator bool(Object o) { return Alive(o); }
        public static bool operator ==(Object a, Object b)
        {
            if ((object)a == null || (object)b == null || a._destroyed || b._destroyed) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        internal virtual void DestroyNow() { _destroyed = true; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!Alive(obj)) return;
            PlayerLoop.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DestroyImmediate(Object obj) { if (Alive(obj)) obj.DestroyNow(); }
        /// <summary>
        /// allowDestroyingAssets is ignored here, while Unity refuses to destroy an asset unless it
        /// is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // A child object marks its hierarchy's root here, while Unity accepts only root
            // objects and logs a warning for others.
            if (go != null) go.transform.root.gameObject._dontDestroy = true; else if (Alive(target)) target._dontDestroy = true;
        }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return Find(type, false); }
        // the array is of the type asked for, as the engine gives it (callers cast it to GameObject[] and the like)
        internal static Object[] Find(Type type, bool includeInactive)
        {
            var r = new List<Object>();
            foreach (var go in GameObject.All.ToArray())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) r.Add(go);
                foreach (var c in go.Components)
                    if (type.IsInstanceOfType(c) && (includeInactive || !(c is Behaviour b) || b.enabled)) r.Add(c);
            }
            var a = Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), r.Count);
            for (int i = 0; i < r.Count; i++) a.SetValue(r[i], i);
            return (Object[])a;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }

        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false); }
        public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) { return Cloner.Clone(original, parent, worldPositionStays); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var o = Cloner.Clone(original, null, false);
            var t = (o as GameObject)?.transform ?? (o as Component)?.transform;
            // This is set after Clone has activated the tree, so the copy's Awake and OnEnable see
            // the source's position and rotation, while Unity places the copy before they run.
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }

        // shallow copy of the fields a subclass holds (not the engine's own bookkeeping)
        internal virtual Object CloneSelf() { var o = (Object)MemberwiseClone(); o._dontDestroy = false; o._destroyed = false; return o; }
    }

    // Instantiate: clones a GameObject with its components (their fields shallow-copied, references into the copied
    // hierarchy pointed at the copies, runtime UnityEvent listeners not carried) and its children.
    static class Cloner
    {
        static readonly HashSet<Type> EngineTypes = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(RectTransform) };

        internal static Object Clone(Object original, Transform parent, bool worldStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = original.CloneSelf();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var cloneGo = CopyTree(srcGo, map);
            cloneGo.name = srcGo.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
            if (parent != null) cloneGo.transform.SetParent(parent, worldStays);
            cloneGo.ActivateTree();
            return original is GameObject ? cloneGo : map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes, false);
            go._active = src.activeSelf;
            go.tag = src.tag; go.layer = src.layer; go.hideFlags = src.hideFlags;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.CopyFrom(src.transform);
            foreach (var c in src.Components)
            {
                if (c is Transform) continue;
                var cc = go.AddComponentSilently(c.GetType());
                map[c] = cc;
            }
            foreach (var child in src.transform.Children.ToArray())
            {
                var cg = CopyTree(child.gameObject, map);
                cg.transform.AttachTo(go.transform);
            }
            return go;
        }

        // the engine copies what it serializes: for the project's classes, public fields and [SerializeField] ones of a
        // serializable type (arrays and lists get their own copy); the engine's own components carry all their state
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != null && !EngineTypes.Contains(t); t = t.BaseType)
            {
                bool engine = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!engine && (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || !Serializable(f.FieldType))) continue;
                    f.SetValue(dst, Copy(f.GetValue(src), map));
                }
            }
            if (src is Behaviour b) ((Behaviour)dst)._enabled = b._enabled;
        }

        static object Copy(object v, Dictionary<Object, Object> map)
        {
            if (v is Object uo) return map.TryGetValue(uo, out var mapped) ? mapped : v;
            if (v is Events.UnityEventBase ev) return ev.CloneEmpty();
            if (v is Array a)
            {
                var c = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) c.SetValue(Copy(a.GetValue(i), map), i);
                return c;
            }
            if (v is System.Collections.IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var c = (System.Collections.IList)Activator.CreateInstance(v.GetType());
                foreach (var e in l) c.Add(Copy(e, map));
                return c;
            }
            return v;
        }

        static bool Serializable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (t.IsGenericType || typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract && !typeof(Object).IsAssignableFrom(t)) return false;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.Namespace != null && t.Namespace.StartsWith("UnityEngine")) || (t.Attributes & TypeAttributes.Serializable) != 0;
        }
    }
}
