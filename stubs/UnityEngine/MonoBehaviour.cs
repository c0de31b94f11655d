// Stands in for the Unity engine: MonoBehaviour, its magic methods (found by reflection) and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken, _started, _onEnableCalled;

        internal void Activate()
        {
            if (_destroyed) return;
            if (!_awoken) { _awoken = true; Magic.Call(this, "Awake"); }
            if (_enabled && !_destroyed && _gameObject.activeInHierarchy) CallEnable();
        }
        internal void Deactivate()
        {
            if (_onEnableCalled) CallDisable();
            PlayerLoop.StopCoroutines(this, null);
        }
        internal void CallEnable() { if (_onEnableCalled) return; _onEnableCalled = true; Magic.Call(this, "OnEnable"); }
        internal void CallDisable() { if (!_onEnableCalled) return; _onEnableCalled = false; Magic.Call(this, "OnDisable"); }
        internal void Destroyed()
        {
            PlayerLoop.StopCoroutines(this, null);
            PlayerLoop.Behaviours.Remove(this);
            if (_awoken) Magic.Call(this, "OnDestroy");
            _destroyed = true;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!_gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
            return PlayerLoop.Start(this, routine, null);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Magic.Find(GetType(), methodName, value == null ? -1 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            if (!_gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
            return PlayerLoop.Start(this, e, methodName);
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Done = true; }
        public void StopCoroutine(IEnumerator routine) { PlayerLoop.StopCoroutines(this, c => c.Root == routine); }
        public void StopCoroutine(string methodName) { PlayerLoop.StopCoroutines(this, c => c.MethodName == methodName); }
        public void StopAllCoroutines() { PlayerLoop.StopCoroutines(this, null); }

        public static void print(object message) { Debug.Log(message); }
    }

    // Magic methods (Awake, Update, ...) looked up by name on the class and its bases, any access.
    static class Magic
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> Cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int args)
        {
            lock (Cache)
            {
                if (Cache.TryGetValue((type, name, args), out var m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                    foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && !mi.IsGenericMethodDefinition && (args < 0 ? mi.GetParameters().Length <= 1 : mi.GetParameters().Length == args)) { m = mi; if (mi.GetParameters().Length == (args < 0 ? 0 : args)) break; }
                return Cache[(type, name, args)] = m;
            }
        }

        internal static bool Has(MonoBehaviour mb, string name) { return Find(mb.GetType(), name, 0) != null; }

        internal static void Call(MonoBehaviour mb, string name, params object[] args)
        {
            var m = Find(mb.GetType(), name, args.Length);
            if (m == null) return;
            var r = Invoke(mb, m, args.Length == 0 ? null : args);
            if (r is IEnumerator e && mb._gameObject.activeInHierarchy) PlayerLoop.Start(mb, e, name);
        }

        internal static bool Send(MonoBehaviour mb, string name, object value)
        {
            var m = Find(mb.GetType(), name, -1);
            if (m == null) return false;
            Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            return true;
        }

        static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, mb); return null; }
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float Seconds; public WaitForSeconds(float seconds) { Seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public class AsyncOperation : YieldInstruction
    {
        internal bool _isDone, additive;
        public bool isDone { get { return _isDone; } }
        /// <summary>
        /// Only 0 or 1 here, while Unity reports values between them as the operation runs.
        /// </summary>
        public float progress { get { return _isDone ? 1f : 0f; } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Root;
        internal string MethodName;
        internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
        internal bool Done;
        internal object Waiting;      // what the last yield returned
        internal float ResumeAt;
        internal int LastFrame;
    }
}
