// Stands in for the UnityThreadHelper asset's UnityThreading namespace: ThreadBase (a real thread that is asked to
// stop), Dispatcher (actions queued from any thread, run on the main thread) and Task (one queued action).
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityThreading
{
    public class Task
    {
        readonly Action _action;

        public Task(Action action) { _action = action; }

        internal void Run() { _action(); }
    }

    public class Dispatcher
    {
        readonly Queue<Task> _tasks = new Queue<Task>();

        public Task Dispatch(Action action)
        {
            Task task = new Task(action);
            lock (_tasks) _tasks.Enqueue(task);
            return task;
        }

        /// <summary>Runs the tasks queued so far (those queued while running wait for the next call).</summary>
        public void ProcessTasks()
        {
            int count;
            lock (_tasks) count = _tasks.Count;
            for (; count > 0; --count)
            {
                Task task;
                lock (_tasks) task = _tasks.Dequeue();
                task.Run();
            }
        }
    }

    public abstract class ThreadBase
    {
        [ThreadStatic] static ThreadBase _current;

        readonly Thread _thread;
        volatile bool _shouldStop;

        /// <summary>The ThreadBase running the calling thread, null on other threads.</summary>
        public static ThreadBase CurrentThread { get { return _current; } }

        protected ThreadBase()
        {
            // As in the engine, an exception on a worker thread is logged and ends that thread only.
            _thread = new Thread(() => { _current = this; try { Do(); } catch (Exception e) { UnityEngine.Debug.LogException(e); } }) { IsBackground = true };
        }

        public bool ShouldStop { get { return _shouldStop; } }

        public bool IsAlive { get { return _thread.IsAlive; } }

        internal void Start() { _thread.Start(); }

        /// <summary>Asks the thread to stop; its code checks ShouldStop.</summary>
        public void Exit() { _shouldStop = true; }

        protected abstract void Do();
    }

    public class ActionThread : ThreadBase
    {
        readonly Action _action;

        public ActionThread(Action action) { _action = action; }

        protected override void Do() { _action(); }
    }
}
