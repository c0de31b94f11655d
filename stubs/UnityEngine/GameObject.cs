// Stands in for the Unity engine: GameObject, Component and Behaviour (the scene's object model).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class UnityException : Exception { public UnityException(string message) : base(message) { } }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> Components = new List<Component>();
        internal bool _active = true;
        internal bool _isAsset;
        Transform _transform;
        string _tag = "Untagged";
        int _layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, Type.EmptyTypes) { }
        public GameObject(string name, params Type[] components) : this(name, components, true) { }
        internal GameObject(string name, Type[] components, bool init)
        {
            this.name = name;
            _transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            _transform._gameObject = this;
            Components.Add(_transform);
            All.Add(this);
            foreach (var t in components) if (t != typeof(RectTransform) && t != typeof(Transform)) { if (init) AddComponent(t); else AddComponentSilently(t); }
        }

        public Transform transform { get { return _transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy { get { return _active && !_destroyed && !_isAsset && (_transform._parent == null || _transform._parent.gameObject.activeInHierarchy); } }
        // the project's tag manager: the engine's built-in tags and AppEventHandler
        static readonly string[] Tags = { "Untagged", "Respawn", "Finish", "EditorOnly", "MainCamera", "Player", "GameController", "AppEventHandler" };
        internal static string Tag(string t) { if (Array.IndexOf(Tags, t) < 0) throw new UnityException("Tag: " + t + " is not defined."); return t; }
        public string tag { get { return _tag; } set { _tag = Tag(value); } }
        /// <summary>
        /// Any number is kept here. Unity only takes layers 0 to 31 and logs an error for others.
        /// </summary>
        public int layer { get { return _layer; } set { _layer = value; } }
        /// <summary>
        /// An undefined tag just gives false here. Unity also logs that the tag is not defined.
        /// </summary>
        public bool CompareTag(string t) { return _tag == t; }

        public void SetActive(bool value)
        {
            if (_active == value) return;
            bool was = activeInHierarchy;
            _active = value;
            if (was != activeInHierarchy) Propagate(value);
        }

        // OnEnable/OnDisable (and Awake on first activation) through the part of the tree whose activity changed
        internal void Propagate(bool now)
        {
            foreach (var c in Components.ToArray())
                if (c is MonoBehaviour mb) { if (now) mb.Activate(); else mb.Deactivate(); }
            foreach (var ch in _transform._children.ToArray())
                if (ch.gameObject._active) ch.gameObject.Propagate(now);
        }

        internal void ActivateTree() { if (activeInHierarchy) Propagate(true); }

        internal Component AddComponentSilently(Type type)
        {
            if (type == typeof(RectTransform) || type == typeof(Transform)) { if (type == typeof(RectTransform)) ToRect(); return _transform; }
            var c = (Component)Activator.CreateInstance(type, true);
            c._gameObject = this;
            Components.Add(c);
            if (c is MonoBehaviour mb) PlayerLoop.Behaviours.Add(mb);
            return c;
        }

        void ToRect()
        {
            if (_transform is RectTransform) return;
            var old = _transform;
            var rt = new RectTransform { _gameObject = this };
            rt._parent = old._parent;
            rt.CopyFrom(old);
            if (old._parent != null) old._parent._children[old._parent._children.IndexOf(old)] = rt;
            rt._children.AddRange(old._children);
            foreach (var ch in rt._children) ch._parent = rt;
            Components[Components.IndexOf(old)] = rt;
            _transform = rt;
            old._destroyed = true;
        }

        /// <summary>
        /// There is no DisallowMultipleComponent check here, so a second such component is added.
        /// Unity refuses it with an error and returns null.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in r.Types) if (GetComponent(t) == null) AddComponent(t);
            var c = AddComponentSilently(componentType);
            c.OnAttached();
            if (c is MonoBehaviour mb && activeInHierarchy) mb.Activate();
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type) { foreach (var c in Components) if (type.IsInstanceOfType(c) && !c._destroyed) return c; return null; }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { foreach (var c in Components) if (c.GetType().Name == type && !c._destroyed) return c; return null; }
        public Component[] GetComponents(Type type) { return Components.Where(c => type.IsInstanceOfType(c) && !c._destroyed).ToArray(); }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            var c = GetComponent(type);
            if (c != null) return c;
            foreach (var ch in _transform._children)
                if ((c = ch.gameObject.GetComponentInChildren(type, includeInactive)) != null) return c;
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var r = new List<Component>();
            Collect(type, includeInactive, r);
            return r.ToArray();
        }
        void Collect(Type type, bool includeInactive, List<Component> r)
        {
            if (!includeInactive && !activeInHierarchy) return;
            r.AddRange(GetComponents(type));
            foreach (var ch in _transform._children) ch.gameObject.Collect(type, includeInactive, r);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component GetComponentInParent(Type type)
        {
            for (var t = _transform; t != null; t = t._parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                var c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var r = new List<T>();
            for (var t = _transform; t != null; t = t._parent)
                if (includeInactive || t.gameObject.activeInHierarchy) r.AddRange(t.gameObject.GetComponents<T>());
            return r.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            foreach (var c in Components.ToArray())
                if (c is MonoBehaviour mb && !mb._destroyed) found |= Magic.Send(mb, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            var path = name.Split('/');
            bool rooted = name.StartsWith("/");
            var parts = path.Where(p => p.Length > 0).ToArray();
            if (parts.Length == 0) return null;
            foreach (var go in All.ToArray())
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                var t = go._transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--) { t = t._parent; ok = t != null && t.gameObject.name == parts[i]; }
                if (ok && (!rooted || t._parent == null)) return go;
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag) { Tag(tag); return All.FirstOrDefault(g => g.activeInHierarchy && g._tag == tag); }

        internal override void DestroyNow()
        {
            if (_destroyed) return;
            if (activeInHierarchy) Propagate(false);
            DestroyTree();
            if (_transform._parent != null) _transform._parent._children.Remove(_transform);
            _transform._parent = null;
        }
        void DestroyTree()
        {
            foreach (var ch in _transform._children.ToArray()) ch.gameObject.DestroyTree();
            foreach (var c in Components.ToArray()) if (c is MonoBehaviour mb) mb.Destroyed();
            foreach (var c in Components) c._destroyed = true;
            _destroyed = true;
            All.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;
        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject?.transform; } }
        public override string name { get { return _gameObject != null ? _gameObject.name : base.name; } set { if (_gameObject != null) _gameObject.name = value; else base.name = value; } }
        public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }
        public bool CompareTag(string t) { return _gameObject.CompareTag(t); }
        internal virtual void OnAttached() { }

        public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }
        public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return _gameObject.GetComponent(type); }
        public Component[] GetComponents(Type type) { return _gameObject.GetComponents(type); }
        public T[] GetComponents<T>() { return _gameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { _gameObject.GetComponents(results); }
        public Component GetComponentInChildren(Type t) { return _gameObject.GetComponentInChildren(t); }
        public T GetComponentInChildren<T>() { return _gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return _gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) { return _gameObject.GetComponentsInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return _gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }
        public Component GetComponentInParent(Type t) { return _gameObject.GetComponentInParent(t); }
        public T GetComponentInParent<T>() { return _gameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return _gameObject.GetComponentsInParent<T>(includeInactive); }
        public void SendMessage(string methodName) { _gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { _gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { _gameObject.SendMessage(methodName, value, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { _gameObject.SendMessage(methodName, options); }

        internal override void DestroyNow()
        {
            // A Transform is silently left in place here. Unity also keeps it, but logs an error
            // saying to destroy the game object instead.
            if (_destroyed || this is Transform) return;
            if (this is MonoBehaviour mb) { if (_gameObject.activeInHierarchy) mb.Deactivate(); mb.Destroyed(); }
            _gameObject.Components.Remove(this);
            _destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour mb && !_destroyed && _gameObject.activeInHierarchy && mb._awoken) { if (value) mb.CallEnable(); else mb.CallDisable(); }
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && !_destroyed && _gameObject != null && _gameObject.activeInHierarchy; } }
    }
}
