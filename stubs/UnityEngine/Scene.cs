// Stands in for the Unity engine: cameras, canvases, layers, renderers, legacy particles and other scene components
// kept as plain state (nothing is rendered). Canvas places its root RectTransform over the screen as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Depth is 3 and Nothing is 4 in this stub, which gives Unity's SolidColor, Depth and Nothing
    /// each one more than its value here; code that casts a flag to or from int gets different
    /// numbers.
    /// </summary>
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public struct LayerMask
    {
        static readonly string[] Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "particles_back1", "particles_back2" };
        int _mask;
        public static implicit operator int(LayerMask m) { return m._mask; }
        public static implicit operator LayerMask(int i) { return new LayerMask { _mask = i }; }
        /// <summary>
        /// Only the names in this fixed table are known; Unity reads layer names from the project
        /// settings.
        /// </summary>
        public static int NameToLayer(string layerName) { return Array.IndexOf(Names, layerName) is int i && i >= 0 && layerName != "" ? i : -1; }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")); } }
        public static Camera[] allCameras { get { return Object.FindObjectsOfType<Camera>(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public RenderTexture targetTexture { get; set; }
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
        public float aspect { get { return (float)pixelWidth / pixelHeight; } }

        // camera space: x right, y up, z forward
        internal Vector3 ToView(Vector3 p) { return Quaternion.Inverse(transform.rotation) * (p - transform.position); }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = ToView(position);
            float hh = orthographic ? orthographicSize : v.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            if (hh == 0) return new Vector3(pixelWidth / 2f, pixelHeight / 2f, v.z);
            return new Vector3(pixelWidth / 2f + v.x / (hh * aspect) * pixelWidth / 2f, pixelHeight / 2f + v.y / hh * pixelHeight / 2f, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            float hh = orthographic ? orthographicSize : s.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            var v = new Vector3((s.x - pixelWidth / 2f) / (pixelWidth / 2f) * hh * aspect, (s.y - pixelHeight / 2f) / (pixelHeight / 2f) * hh, s.z);
            return transform.position + transform.rotation * v;
        }
    }

    public sealed class Canvas : Behaviour
    {
        RenderMode _renderMode;
        Camera _worldCamera;
        float _scaleFactor = 1f;
        public RenderMode renderMode { get { return _renderMode; } set { _renderMode = value; Place(); } }
        public Camera worldCamera { get { return _worldCamera; } set { _worldCamera = value; Place(); } }
        public float planeDistance { get; set; } = 100f;
        public float scaleFactor { get { return _scaleFactor; } set { _scaleFactor = value; Place(); } }
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas { get { var c = this; for (var t = transform.parent; t != null; t = t.parent) { var p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
        internal override void OnAttached() { Place(); }

        // a root canvas covers the screen: overlay in pixels, camera mode in front of its camera, scaled to its view
        internal void Place()
        {
            var rt = transform as RectTransform;
            if (rt == null || !isRootCanvas || _renderMode == RenderMode.WorldSpace) return;
            rt.anchorMin = rt.anchorMax = Vector2.zero;
            rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(Screen.width / _scaleFactor, Screen.height / _scaleFactor);
            var cam = _renderMode == RenderMode.ScreenSpaceCamera ? _worldCamera : null;
            if (cam != null && cam.orthographic)
            {
                // a camera under the canvas keeps its place
                Vector3 camPos = cam.transform.position, camScale = cam.transform.lossyScale;
                rt.rotation = cam.transform.rotation;
                rt.position = camPos + cam.transform.forward * planeDistance;
                var s = 2f * cam.orthographicSize / Screen.height * _scaleFactor;
                var ps = rt.parent == null ? Vector3.one : rt.parent.lossyScale;
                rt.localScale = new Vector3(s / ps.x, s / ps.y, s / ps.z);
                if (cam.transform.IsChildOf(rt)) { cam.transform.position = camPos; var l = cam.transform.parent.lossyScale; cam.transform.localScale = new Vector3(camScale.x / l.x, camScale.y / l.y, camScale.z / l.z); }
            }
            else
            {
                rt.rotation = Quaternion.identity;
                var ps = rt.parent == null ? Vector3.one : rt.parent.lossyScale;
                rt.localScale = new Vector3(_scaleFactor / ps.x, _scaleFactor / ps.y, _scaleFactor / ps.z);
                rt.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            }
        }
        // screen point of a world position under this canvas
        internal Vector2 ToScreen(Vector3 world)
        {
            var root = rootCanvas;
            var cam = root._renderMode == RenderMode.ScreenSpaceCamera ? root._worldCamera : null;
            if (cam == null) return world;
            return cam.WorldToScreenPoint(world);
        }
        public static void ForceUpdateCanvases() { foreach (var c in Object.FindObjectsOfType<Canvas>()) c.Place(); UI.LayoutGroup.LayoutAll(); }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
        float _alpha = 1f;
        Color _color = Color.white;
        public void SetAlpha(float alpha) { _alpha = alpha; }
        public void SetColor(Color color) { _color = color; }
        // depth in draw order under the canvas (-1 when not under one)
        public int absoluteDepth
        {
            get
            {
                var canvas = gameObject.GetComponentInParent<Canvas>();
                if (canvas == null) return -1;
                int i = 0;
                foreach (var t in Walk(canvas.rootCanvas.transform)) { if (t == (object)transform) return i; i++; }
                return -1;
            }
        }
        static IEnumerable<Transform> Walk(Transform t) { yield return t; foreach (var c in t.Children) foreach (var d in Walk(c)) yield return d; }
    }

    public class Renderer : Component
    {
        Material[] _materials = new Material[0];
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unlike Unity, reading material hands back the shared material itself rather than a
        /// per-renderer copy, so changing it also changes sharedMaterial.
        /// </summary>
        public Material material { get { return _materials.Length > 0 ? _materials[0] : null; } set { _materials = new[] { value }; } }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return _materials; } set { _materials = value ?? new Material[0]; } }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        /// <summary>
        /// In Unity this means some camera sees the renderer; here it is true for any enabled
        /// renderer on an active object.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        /// <summary>
        /// Always an empty box at the object's position, unlike Unity, whose bounds enclose the
        /// rendered geometry.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }


    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    // the legacy particle system (Unity 4/5): state only
    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
    }
    public sealed class EllipsoidParticleEmitter : ParticleEmitter { }
    public sealed class ParticleRenderer : Renderer { }
    public sealed class ParticleAnimator : Component { }

    public static class Graphics
    {
        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
    }

    public static class GL
    {
        /// <summary>
        /// Does nothing in this stub; Unity clears the active render target.
        /// </summary>
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }

    public static class GeometryUtility
    {
        // left, right, bottom, top, near, far
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            var t = camera.transform;
            Vector3 f = t.forward, r = t.right, u = t.up, p = t.position;
            if (camera.orthographic)
            {
                float h = camera.orthographicSize, w = h * camera.aspect;
                return new[] { new Plane(r, p - r * w), new Plane(-r, p + r * w), new Plane(u, p - u * h), new Plane(-u, p + u * h),
                               new Plane(f, p + f * camera.nearClipPlane), new Plane(-f, p + f * camera.farClipPlane) };
            }
            float ty = Mathf.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad), tx = ty * camera.aspect;
            return new[] { new Plane((r + f * tx).normalized, p), new Plane((-r + f * tx).normalized, p), new Plane((u + f * ty).normalized, p), new Plane((-u + f * ty).normalized, p),
                           new Plane(f, p + f * camera.nearClipPlane), new Plane(-f, p + f * camera.farClipPlane) };
        }
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (var pl in planes)
            {
                var n = pl.normal;
                var far = new Vector3(n.x >= 0 ? bounds.max.x : bounds.min.x, n.y >= 0 ? bounds.max.y : bounds.min.y, n.z >= 0 ? bounds.max.z : bounds.min.z);
                if (pl.GetDistanceToPoint(far) < 0) return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Always loopback, unlike Unity, which reports the device's own address.
    /// </summary>
    public sealed class NetworkPlayer { public string ipAddress { get { return "127.0.0.1"; } } }
    public static class Network { public static NetworkPlayer player { get { return new NetworkPlayer(); } } }

    // no Java here: a call gives the default answer (objects answer in turn, strings are empty), except the device's
    // storage, answered from the host: Environment.getDataDirectory() is the data folder, StatFs its free space, and
    // Build$VERSION.SDK_INT the API level SystemInfo reports; the activity's moveTaskToBack pauses the app as Android does;
    // the system locale (java.util.Locale.getDefault()) is en_US, and auto-rotation is off (Settings$System.getInt is 0)
    public class AndroidJavaObject : IDisposable
    {
        const long BlockSize = 4096;
        readonly object[] _args;
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; _args = args; }
        internal string ClassName { get; }
        object Answer(string member, Type t)
        {
            switch (ClassName + "." + member)
            {
                case "android.os.Environment.getDataDirectory": return new AndroidJavaObject("java.io.File", EngineHost.DataPath);
                case "java.io.File.getAbsolutePath": return _args[0];
                case "java.util.Locale.getDefault": return new AndroidJavaObject("java.util.Locale", "en_US");
                case "java.util.Locale.toString": return _args[0];
                case "android.os.Build$VERSION.SDK_INT": return 23;
                case "calvetra.game.dalvatiaslots.MSMainActivity.instance": return new AndroidJavaObject("calvetra.game.dalvatiaslots.MSMainActivity");
                case "calvetra.game.dalvatiaslots.MSMainActivity.getURI": return EngineHost.LaunchUri;
                case "currentActivity.moveTaskToBack": EngineHost.Pause(true); return true;   // the app goes to the background
                case "android.os.StatFs.getBlockSize": case "android.os.StatFs.getBlockSizeLong": return BlockSize;
                case "android.os.StatFs.getAvailableBlocks": case "android.os.StatFs.getAvailableBlocksLong":
                    return EngineHost.FreeSpaceMegabytes >= 0 ? EngineHost.FreeSpaceMegabytes * (1024L * 1024L / BlockSize)
                        : new System.IO.DriveInfo(System.IO.Path.GetFullPath((string)_args[0])).AvailableFreeSpace / BlockSize;
            }
            if (t == typeof(string)) return "";
            if (typeof(AndroidJavaObject).IsAssignableFrom(t)) return new AndroidJavaObject(member);
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }
        T Default<T>(string member) { var v = Answer(member, typeof(T)); return v is T t ? t : v == null ? default(T) : (T)Convert.ChangeType(v, typeof(T)); }
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return Default<T>(methodName); }
        public void CallStatic(string methodName, params object[] args)
        {
            if (ClassName != "calvetra.mslots.androidlocalnotification.LocalNotification") return;
            if (methodName == "createNotification") EngineHost.Notifications.Add(args[1] + " s: " + args[0]);   // message, delay in seconds
            else if (methodName == "cancelNotifications") { EngineHost.CancelledNotifications += EngineHost.Notifications.Count; EngineHost.Notifications.Clear(); }
        }
        public T CallStatic<T>(string methodName, params object[] args) { return Default<T>(methodName); }
        public T GetStatic<T>(string fieldName) { return Default<T>(fieldName); }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
    public static class AndroidJNI
    {
        public static IntPtr GetObjectClass(IntPtr obj) { return IntPtr.Zero; }
        public static IntPtr GetMethodID(IntPtr clazz, string name, string sig) { return IntPtr.Zero; }
        public static int CallIntMethod(IntPtr obj, IntPtr methodID, jvalue[] args) { return 0; }
        public static IntPtr GetObjectArrayElement(IntPtr array, int index) { return IntPtr.Zero; }
    }
    public struct jvalue { public int i; public IntPtr l; }
}

namespace UnityEngine.Rendering
{
    public enum BlendMode { Zero = 0, One = 1, DstColor = 2, SrcColor = 3, OneMinusDstColor = 4, SrcAlpha = 5, OneMinusSrcColor = 6, DstAlpha = 7, OneMinusDstAlpha = 8, SrcAlphaSaturate = 9, OneMinusSrcAlpha = 10 }
}
