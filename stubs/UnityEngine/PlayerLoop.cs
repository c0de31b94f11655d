// Stands in for the Unity engine: the player loop (Start, Update, coroutines, LateUpdate, OnGUI, end of frame, destroys)
// and EngineHost, the one non-Unity class, through which the host drives the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        static string _dataPath, _resourcesPath;
        public static string DataPath
        {
            get { return _dataPath ?? (_dataPath = Path.Combine(Path.GetTempPath(), "slingshot-data")); }
            set { _dataPath = value; PlayerPrefs.Unload(); }
        }
        public static string ResourcesPath { get { return _resourcesPath ?? (_resourcesPath = FindResources()); } set { _resourcesPath = value; } }
        public static int ScreenWidth { get; set; } = 1280;
        public static int ScreenHeight { get; set; } = 720;
        public static bool IsDebugBuild { get; set; }
        public static Action<int> LevelRequested { get; set; }
        public static bool QuitRequested { get; internal set; }
        /// <summary>The URI the app was opened with (the launching Android intent's data, which the app's activity hands out).</summary>
        public static string LaunchUri { get; set; }
        /// <summary>The device's free storage in megabytes as StatFs reports it; negative (the default): the data folder's disk.</summary>
        public static int FreeSpaceMegabytes { get; set; } = -1;
        /// <summary>Local notifications the app scheduled with the device and has not cancelled ("&lt;delay&gt; s: &lt;message&gt;"), and how many it cancelled.</summary>
        public static string[] ScheduledNotifications { get { return Notifications.ToArray(); } }
        public static int CancelledNotifications { get; internal set; }
        internal static readonly List<string> Notifications = new List<string>();
        /// <summary>The URLs the app opened with Application.OpenURL, oldest first.</summary>
        public static string[] OpenedUrls { get { lock (Application.OpenedUrls) return Application.OpenedUrls.ToArray(); } }

        static string FindResources()
        {
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    var p = Path.Combine(d.FullName, "003_Slingshot", "Resources");
                    if (Directory.Exists(p)) return p;
                }
            return Path.Combine(Directory.GetCurrentDirectory(), "003_Slingshot", "Resources");
        }

        public static void Frame(float deltaTime) { PlayerLoop.Frame(deltaTime); }
        /// <summary>Presses and releases a key as a device does: Input.GetKeyDown in the next frame, GetKeyUp in the one after.</summary>
        public static void PressKey(KeyCode key) { Input.Press(key); }
        /// <summary>True while the app is in the background (paused by the host or by the app's own moveTaskToBack).</summary>
        public static bool Paused { get; private set; }
        public static void Pause(bool paused) { Paused = paused; PlayerLoop.SendAll("OnApplicationPause", paused); }
        public static void Focus(bool focused) { PlayerLoop.SendAll("OnApplicationFocus", focused); }
        /// <summary>Touches the screen at x,y pixels from its top left: the next frame's OnGUI pass presses the button there, once.</summary>
        public static void Touch(float x, float y) { IMGUI.Touch(x, y); }
        /// <summary>What the last frame's OnGUI pass drew: each label, box and button with its text and rect (pixels from the top left).</summary>
        public static DrawnControl[] Drawn { get { return IMGUI.Drawn; } }
        public sealed class DrawnControl { public string Control, Text; public float X, Y, Width, Height; }
        public static void Reset()
        {
            foreach (var go in GameObject.All.ToArray()) if (go.transform.parent == null) Object.DestroyImmediate(go);
            GameObject.All.Clear();
            PlayerLoop.Clear();
            Time.Reset();
            QuitRequested = false;
            LaunchUri = null;
            FreeSpaceMegabytes = -1;
            Notifications.Clear();
            CancelledNotifications = 0;
            Paused = false;
            PlayerPrefs.Unload();
            Application.Reset();
            EventSystems.EventSystem.current = null;
            IMGUI.Clear();
        }
    }

    static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> Doomed = new List<KeyValuePair<Object, float>>();
        static bool _quitSent;

        internal static void Clear() { Behaviours.Clear(); Coroutines.Clear(); Doomed.Clear(); _quitSent = false; }

        internal static void ScheduleDestroy(Object o, float at) { Doomed.Add(new KeyValuePair<Object, float>(o, at)); }

        internal static void SendAll(string name, params object[] args)
        {
            foreach (var mb in Behaviours.ToArray()) if (!mb._destroyed && mb._gameObject.activeInHierarchy) Magic.Call(mb, name, args);
        }

        internal static void Frame(float dt)
        {
            Time.Advance(dt);
            Input.NextFrame();
            Application.LoadPendingLevels();
            // Start before a behaviour's first Update (a Start may add more behaviours: they start this frame too)
            for (bool more = true; more;)
            {
                more = false;
                foreach (var mb in Behaviours.ToArray())
                    if (!mb._started && mb._awoken && mb.isActiveAndEnabled) { mb._started = true; more = true; Magic.Call(mb, "Start"); }
            }
            foreach (var mb in Behaviours.ToArray()) if (mb._started && mb.isActiveAndEnabled) Magic.Call(mb, "Update");
            RunCoroutines(false);
            foreach (var mb in Behaviours.ToArray()) if (mb._started && mb.isActiveAndEnabled) Magic.Call(mb, "LateUpdate");
            UI.LayoutGroup.LayoutAll();
            IMGUI.BeginPass();
            foreach (var mb in Behaviours.ToArray()) if (mb._started && mb.isActiveAndEnabled && Magic.Has(mb, "OnGUI")) { Event.current = new Event { type = EventType.Repaint }; IMGUI.BeginOnGUI(); Magic.Call(mb, "OnGUI"); }
            IMGUI.EndPass();
            RunCoroutines(true);
            foreach (var d in Doomed.ToArray())
                if (d.Value <= Time.time) { Doomed.Remove(d); if (d.Key) d.Key.DestroyNow(); }
            if (EngineHost.QuitRequested && !_quitSent) { _quitSent = true; SendAll("OnApplicationQuit"); }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine { Owner = owner, Root = routine, MethodName = methodName, LastFrame = Time.frameCount };
            co.Stack.Push(routine);
            Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var co in Coroutines.ToArray()) if (co.Owner == (object)owner && (which == null || which(co))) { co.Done = true; Coroutines.Remove(co); }
        }
        internal static bool Has(MonoBehaviour owner, string methodName) { return Coroutines.Any(c => c.Owner == (object)owner && !c.Done && c.MethodName == methodName); }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in Coroutines.ToArray())
            {
                if (co.Done || co.Owner._destroyed || !co.Owner._gameObject.activeInHierarchy) { co.Done = true; Coroutines.Remove(co); continue; }
                if ((co.Waiting is WaitForEndOfFrame) != endOfFrame) continue;
                if (!Ready(co)) continue;
                co.LastFrame = Time.frameCount;
                Step(co);
            }
        }

        static bool Ready(Coroutine co)
        {
            switch (co.Waiting)
            {
                case WaitForEndOfFrame _: return true;
                case WaitForSeconds _: return Time.time >= co.ResumeAt;
                case Coroutine c: return c.Done;
                case AsyncOperation a: return a.isDone;
                case WWW w: return w.isDone;
                default: return co.LastFrame != Time.frameCount;
            }
        }

        static void Step(Coroutine co)
        {
            while (true)
            {
                var top = co.Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e, co.Owner); Finish(co); return; }
                if (!moved)
                {
                    co.Stack.Pop();
                    if (co.Stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { co.Stack.Push(nested); continue; }
                co.Waiting = y;
                if (y is WaitForSeconds w) co.ResumeAt = Time.time + w.Seconds;
                return;
            }
        }

        static void Finish(Coroutine co) { co.Done = true; Coroutines.Remove(co); }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch Clock = System.Diagnostics.Stopwatch.StartNew();
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)Clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = Math.Min(dt, maximumDeltaTime) * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0; frameCount = 0; timeScale = 1f; Clock.Restart(); }
    }
}
