// Stands in for the Unity engine: Application, Debug, Screen, PlayerPrefs, SystemInfo, Profiler.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static readonly List<string> OpenedUrls = new List<string>();

        static string Sub(string name) { var p = Path.Combine(EngineHost.DataPath, name); Directory.CreateDirectory(p); return p.Replace('\\', '/'); }
        public static string persistentDataPath { get { return Sub("persistent"); } }
        public static string temporaryCachePath { get { return Sub("cache"); } }
        public static string dataPath { get { return Sub("data"); } }
        public static string streamingAssetsPath { get { return Sub("streaming"); } }
        /// <summary>
        /// Always false here, and isPlaying is always true; Unity reports the real state.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// Fixed to Android whatever the host is, unlike Unity, which reports the platform that is
        /// running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static string version { get; set; } = "1.0";
        public static string bundleIdentifier { get; set; } = "com.slingshot.slots";
        public static int loadedLevel { get; private set; }

        public static void OpenURL(string url) { lock (OpenedUrls) OpenedUrls.Add(url); Debug.Log("Application.OpenURL: " + url); }
        public static void Quit() { EngineHost.QuitRequested = true; }

        // levels load as the engine loads them: at the start of the next frame (the host builds the scene then)
        static readonly List<KeyValuePair<int, AsyncOperation>> PendingLevels = new List<KeyValuePair<int, AsyncOperation>>();
        static AsyncOperation Request(int index, bool additive)
        {
            var op = new AsyncOperation { additive = additive };
            PendingLevels.Add(new KeyValuePair<int, AsyncOperation>(index, op));
            return op;
        }
        internal static void LoadPendingLevels()
        {
            var pending = PendingLevels.ToArray();
            PendingLevels.Clear();
            foreach (var p in pending)
            {
                if (!p.Value.additive)
                    foreach (var go in GameObject.All.ToArray()) if (go.transform.parent == null && !go._dontDestroy) Object.DestroyImmediate(go);
                loadedLevel = p.Key;
                EngineHost.LevelRequested?.Invoke(p.Key);
                p.Value._isDone = true;
            }
        }
        public static void LoadLevel(int index) { Request(index, false); }
        public static void LoadLevelAdditive(int index) { Request(index, true); }
        public static AsyncOperation LoadLevelAsync(int index) { return Request(index, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(int index) { return Request(index, true); }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
        internal static void Reset() { PendingLevels.Clear(); lock (OpenedUrls) OpenedUrls.Clear(); logMessageReceived = null; }
    }

    public static class Debug
    {
        static readonly object Gate = new object();
        public static bool isDebugBuild { get { return EngineHost.IsDebugBuild; } }

        static void Write(LogType type, object message, string stack)
        {
            var text = message == null ? "Null" : message.ToString();
            lock (Gate)
            {
                var w = type == LogType.Log ? Console.Out : Console.Error;
                w.WriteLine(type == LogType.Log ? text : type + ": " + text);
                if (type == LogType.Exception && stack != null) w.WriteLine(stack);
                Application.Log(text, stack ?? "", type);
            }
        }
        public static void Log(object message) { Write(LogType.Log, message, null); }
        /// <summary>
        /// The context object is ignored in this stub; Unity links the logged message to it.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, null); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.ToString()); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, null); }
    }

    public static class Screen
    {
        public static int width { get { return EngineHost.ScreenWidth; } }
        public static int height { get { return EngineHost.ScreenHeight; } }
        public static float dpi { get; set; } = 320f;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
    }

    // kept as JSON in <DataPath>/playerprefs.json, written on Save() and on every change
    public static class PlayerPrefs
    {
        static readonly object Gate = new object();
        static Dictionary<string, string> _values;

        static string File_ { get { return Path.Combine(EngineHost.DataPath, "playerprefs.json"); } }
        static Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                    _values = File.Exists(File_) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(File_)) ?? new Dictionary<string, string>() : new Dictionary<string, string>();
                return _values;
            }
        }
        internal static void Unload() { lock (Gate) _values = null; }

        static void Set(string key, string v) { lock (Gate) { Values[key] = v; Write(); } }
        static string Get(string key, char kind) { lock (Gate) return Values.TryGetValue(key, out var v) && v.Length > 0 && v[0] == kind ? v.Substring(2) : null; }
        static void Write() { Directory.CreateDirectory(EngineHost.DataPath); File.WriteAllText(File_, JsonConvert.SerializeObject(_values)); }

        public static void SetString(string key, string value) { Set(key, "s:" + value); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
        public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { var v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, System.Globalization.CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { Set(key, "f:" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { var v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); }
        public static bool HasKey(string key) { lock (Gate) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (Gate) { if (Values.Remove(key)) Write(); } }
        public static void Save() { lock (Gate) { var _ = Values; Write(); } }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Fixed text in this stub; Unity reports the real operating system.
        /// </summary>
        public static string operatingSystem { get { return "Android OS 6.0.1 / API-23"; } }
        public static string deviceModel { get { return "Host Device"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// Taken from the GC memory available to this process, not from the device RAM that Unity
        /// reports.
        /// </summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
    }

    public static class Profiler
    {
        public static bool enabled { get; set; }
        public static bool enableBinaryLog { get; set; }
        public static string logFile { get; set; }
        public static uint GetMonoHeapSize() { return (uint)GC.GetGCMemoryInfo().HeapSizeBytes; }
        public static uint GetMonoUsedSize() { return (uint)GC.GetTotalMemory(false); }
        public static uint GetTotalAllocatedMemory() { return (uint)GC.GetTotalMemory(false); }
        public static uint GetTotalReservedMemory() { return (uint)GC.GetGCMemoryInfo().HeapSizeBytes; }
        /// <summary>
        /// Always 0 in this stub, unlike Unity, which gives the object's native memory size.
        /// </summary>
        public static int GetRuntimeMemorySize(Object o) { return 0; }
    }
}
