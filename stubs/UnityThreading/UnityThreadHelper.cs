// Stands in for the UnityThreadHelper asset's UnityThreadHelper: a hidden GameObject whose Update runs the main-thread
// dispatcher, and CreateThread for real threads, which are asked to stop when the helper is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityThreading;

public class UnityThreadHelper : MonoBehaviour
{
    static readonly object _lock = new object();
    static UnityThreadHelper _instance;

    readonly Dispatcher _dispatcher = new Dispatcher();
    readonly List<ThreadBase> _threads = new List<ThreadBase>();

    /// <summary>Creates the helper; call it first on the main thread.</summary>
    static UnityThreadHelper Instance
    {
        get
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("[UnityThreadHelper]");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<UnityThreadHelper>();
                }
                return _instance;
            }
        }
    }

    /// <summary>Runs what is dispatched to it on the main thread, in the next frame.</summary>
    public static Dispatcher Dispatcher { get { return Instance._dispatcher; } }

    public static ActionThread CreateThread(Action action)
    {
        UnityThreadHelper helper = Instance;
        ActionThread thread = new ActionThread(action);
        lock (helper._threads) helper._threads.Add(thread);
        thread.Start();
        return thread;
    }

    void Update()
    {
        _dispatcher.ProcessTasks();
        lock (_threads) _threads.RemoveAll(t => !t.IsAlive);
    }

    void OnDestroy()
    {
        lock (_threads) foreach (ThreadBase t in _threads) t.Exit();
        lock (_lock) if (_instance == this) _instance = null;
    }
}
