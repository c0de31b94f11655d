// Stands in for EA Nimble's Unity bridge notification center (NimbleBridge_NotificationCenter and
// NimbleBridge_NotificationListener): listeners by notification name, notifications delivered on the main thread.
using System.Collections.Generic;

public class NimbleBridge_NotificationListener
{
    public delegate void Callback(string name, Dictionary<string, object> userData, NimbleBridge_NotificationListener listener);

    readonly Callback _callback;

    public NimbleBridge_NotificationListener(Callback callback) { _callback = callback; }

    internal void Notify(string name, Dictionary<string, object> userData) { _callback(name, userData, this); }
}

public static class NimbleBridge_NotificationCenter
{
    static readonly List<KeyValuePair<string, NimbleBridge_NotificationListener>> _listeners = new List<KeyValuePair<string, NimbleBridge_NotificationListener>>();

    public static void RegisterListener(string name, NimbleBridge_NotificationListener listener)
    {
        lock (_listeners) _listeners.Add(new KeyValuePair<string, NimbleBridge_NotificationListener>(name, listener));
    }

    public static void UnregisterListener(NimbleBridge_NotificationListener listener)
    {
        lock (_listeners) _listeners.RemoveAll(p => p.Value == listener);
    }

    /// <summary>Sends a notification to its listeners on the next main-thread frame, as the native side does.</summary>
    internal static void Post(string name, Dictionary<string, object> userData)
    {
        UnityThreadHelper.Dispatcher.Dispatch(() =>
        {
            List<NimbleBridge_NotificationListener> targets = new List<NimbleBridge_NotificationListener>();
            lock (_listeners)
                foreach (KeyValuePair<string, NimbleBridge_NotificationListener> p in _listeners)
                    if (p.Key == name) targets.Add(p.Value);
            foreach (NimbleBridge_NotificationListener l in targets) l.Notify(name, userData);
        });
    }
}
