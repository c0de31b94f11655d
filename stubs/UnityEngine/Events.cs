// Stands in for the Unity engine: UnityEngine.Events (UnityAction delegates, UnityEvent with runtime listeners).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    public abstract class UnityEventBase
    {
        internal UnityEventBase CloneEmpty() { return (UnityEventBase)Activator.CreateInstance(GetType()); }
        public abstract void RemoveAllListeners();
        /// <summary>
        /// Always 0 in this stub. Unity counts the listeners set in the Inspector.
        /// </summary>
        public int GetPersistentEventCount() { return 0; }
    }

    public abstract class UnityEventOf<TAction> : UnityEventBase where TAction : Delegate
    {
        protected readonly List<TAction> Listeners = new List<TAction>();
        public void AddListener(TAction call) { Listeners.Add(call); }
        public void RemoveListener(TAction call) { Listeners.Remove(call); }
        public override void RemoveAllListeners() { Listeners.Clear(); }
        protected void Each(Action<TAction> invoke)
        {
            foreach (var l in Listeners.ToArray()) invoke(l);
        }
    }

    [Serializable] public class UnityEvent : UnityEventOf<UnityAction> { public void Invoke() { Each(l => l()); } }
    [Serializable] public class UnityEvent<T0> : UnityEventOf<UnityAction<T0>> { public void Invoke(T0 a) { Each(l => l(a)); } }
    [Serializable] public class UnityEvent<T0, T1> : UnityEventOf<UnityAction<T0, T1>> { public void Invoke(T0 a, T1 b) { Each(l => l(a, b)); } }
}
