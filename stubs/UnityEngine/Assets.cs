// Stands in for the Unity engine: Resources (read from EngineHost.ResourcesPath) and the asset classes as plain state
// (TextAsset, Texture2D, Sprite, Material, Shader, Font, RenderTexture, ScriptableObject).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34, ATC_RGB4 = 35, ATC_RGBA8 = 36, ETC2_RGB = 45, ETC2_RGBA8 = 47 }
    public enum SpriteMeshType { FullRect = 0, Tight = 1 }

    public class TextAsset : Object
    {
        readonly byte[] _bytes;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { _bytes = bytes; }
        public byte[] bytes { get { return _bytes; } }
        public string text { get { return new UTF8Encoding(false).GetString(_bytes).TrimStart('\uFEFF'); } }
        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type t) { return (ScriptableObject)Activator.CreateInstance(t, true); }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Color[] _pixels;
        internal byte[] _encoded;
        byte[] _raw;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
            mipmapCount = mipmap ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(width, height)), 2)) : 1;
        }
        public TextureFormat format { get; private set; }
        public int mipmapCount { get; private set; }
        static Texture2D _black;
        public static Texture2D blackTexture { get { if (_black == null) { _black = new Texture2D(4, 4); _black.SetPixels(Enumerable.Repeat(new Color(0, 0, 0, 0), 16).ToArray()); } return _black; } }

        Color[] Pixels { get { return _pixels ?? (_pixels = new Color[width * height]); } }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) Pixels[y * width + x] = c; }
        public void SetPixels(Color[] colors) { Array.Copy(colors, Pixels, Math.Min(colors.Length, Pixels.Length)); _encoded = null; }
        public void SetPixels(int x, int y, int w, int h, Color[] colors)
        {
            for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) SetPixel(x + i, y + j, colors[j * w + i]);
            _encoded = null;
        }
        /// <summary>
        /// Empty here; Unity uploads the pixel changes to the GPU on Apply.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        /// <summary>
        /// Only keeps the bytes, unlike Unity, which fills the texture's pixels from them.
        /// </summary>
        public void LoadRawTextureData(byte[] data) { _raw = data; }
        /// <summary>
        /// Empty in this stub; Unity copies pixels from the active render target.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

        // keeps the bytes; the size is read from the PNG or JPEG header
        public bool LoadImage(byte[] data)
        {
            if (!ImageSize(data, out var w, out var h)) return false;
            width = w; height = h; _pixels = null; _encoded = data;
            return true;
        }
        /// <summary>
        /// markNonReadable is ignored here; Unity makes the texture unreadable from script.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable) { return LoadImage(data); }

        internal static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null || d.Length < 24) return false;
            if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return true;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
                for (int i = 2; i + 9 < d.Length;)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    int m = d[i + 1], len = (d[i + 2] << 8) | d[i + 3];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        h = (d[i + 5] << 8) | d[i + 6]; w = (d[i + 7] << 8) | d[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            return false;
        }

        /// <summary>
        /// Gives back the PNG bytes passed to LoadImage unchanged until pixels are set; Unity
        /// encodes the current pixels.
        /// </summary>
        public byte[] EncodeToPNG() { return _encoded != null && _encoded[0] == 0x89 ? _encoded : Png.Encode(width, height, Pixels); }
    }

    static class Png
    {
        internal static byte[] Encode(int w, int h, Color[] px)
        {
            var raw = new MemoryStream();
            for (int y = h - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++) { Color32 c = px[y * w + x]; raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
            }
            var z = new MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true)) raw.WriteTo(zs);
            var o = new MemoryStream();
            o.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var ihdr = new MemoryStream();
            Be(ihdr, w); Be(ihdr, h); ihdr.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
            Chunk(o, "IHDR", ihdr.ToArray()); Chunk(o, "IDAT", z.ToArray()); Chunk(o, "IEND", new byte[0]);
            return o.ToArray();
        }
        static void Be(Stream s, int v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }
        static void Chunk(Stream s, string type, byte[] data)
        {
            Be(s, data.Length);
            var td = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(td, 0, td.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var b in td) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
            Be(s, (int)~crc);
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public int depth { get; set; }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Always a new texture, and ReleaseTemporary does nothing; Unity pools temporary render
        /// textures.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public Vector4 border { get; private set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            // pivot is given normalized, kept in pixels as the engine does
            return new Sprite { texture = texture, rect = rect, pivot = Vector2.Scale(pivot, rect.size), pixelsPerUnit = pixelsPerUnit, border = border, name = texture != null ? texture.name : "" };
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Never null here; Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static void WarmupAllShaders() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> _props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            if (source != null) { shader = source.shader; foreach (var p in source._props) _props[p.Key] = p.Value; name = source.name; }
        }
        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public bool HasProperty(string name) { return _props.ContainsKey(name); }
        public void SetInt(string name, int value) { _props[name] = (float)value; }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetFloat(string name, float value) { _props[name] = value; }
        public float GetFloat(string name) { return _props.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public void SetColor(string name, Color value) { _props[name] = value; }
        public Color GetColor(string name) { return _props.TryGetValue(name, out var v) && v is Color c ? c : Color.white; }
        public void SetTexture(string name, Texture value) { _props[name] = value; }
        public Texture GetTexture(string name) { return _props.TryGetValue(name, out var v) ? v as Texture : null; }
        internal override Object CloneSelf() { return new Material(this); }
    }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
    }

    public static class Resources
    {
        static readonly string[] TextExt = { ".txt", ".xml", ".bytes", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        static readonly string[] ImageExt = { ".png", ".jpg", ".jpeg" };

        // files whose path without extension matches, case-insensitively, under the resources folder
        static IEnumerable<string> Candidates(string path)
        {
            var root = EngineHost.ResourcesPath;
            var parts = path.Replace('\\', '/').Split('/').Where(p => p.Length > 0).ToArray();
            if (parts.Length == 0 || !Directory.Exists(root)) yield break;
            var dir = root;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                dir = Directory.EnumerateDirectories(dir).FirstOrDefault(d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
                if (dir == null) yield break;
            }
            var last = parts[parts.Length - 1];
            foreach (var f in Directory.EnumerateFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), last, StringComparison.OrdinalIgnoreCase) && !f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) yield return f;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            var files = Candidates(path).ToList();
            if (files.Count == 0) return null;
            var name = Path.GetFileNameWithoutExtension(files[0]);
            string Ext(string f) { return Path.GetExtension(f).ToLowerInvariant(); }
            var t = systemTypeInstance;
            if (t == typeof(Object) || t == typeof(TextAsset))
            {
                var txt = files.FirstOrDefault(f => TextExt.Contains(Ext(f)));
                if (txt != null) return new TextAsset(File.ReadAllBytes(txt)) { name = name };
                if (t == typeof(TextAsset)) return null;
            }
            var img = files.FirstOrDefault(f => ImageExt.Contains(Ext(f)));
            if (t == typeof(Texture2D) || t == typeof(Texture) || t == typeof(Sprite) || (t == typeof(Object) && img != null))
            {
                // a blank placeholder where the art file is only a stand-in (not a readable image)
                var tex = new Texture2D(2, 2) { name = name };
                if (img == null || !tex.LoadImage(File.ReadAllBytes(img))) tex.SetPixels(Enumerable.Repeat(Color.white, 4).ToArray());
                return t == typeof(Sprite) ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : (Object)tex;
            }
            var prefab = files.FirstOrDefault(f => Ext(f) == ".prefab");
            if (prefab != null && (t == typeof(Object) || t == typeof(GameObject))) return Prefab.Load(File.ReadAllText(prefab));
            if (t == typeof(Material)) return new Material((Shader)null) { name = name };
            if (t == typeof(Font)) return new Font(name);
            // Any matching file gives a one-second clip with no audio data read, unlike Unity,
            // which loads the real clip.
            if (t == typeof(AudioClip)) return AudioClip.Create(name, 44100, 2, 44100, false);
            if (typeof(ScriptableObject).IsAssignableFrom(t))
            {
                var so = ScriptableObject.CreateInstance(t);
                so.name = name;
                var json = files.FirstOrDefault(f => Ext(f) == ".json");
                if (json != null) Newtonsoft.Json.JsonConvert.PopulateObject(File.ReadAllText(json), so);
                return so;
            }
            return null;
        }

        public static Object GetBuiltinResource(Type type, string path)
        {
            if (type == typeof(Font)) return new Font(Path.GetFileNameWithoutExtension(path));
            return Load(path, type);
        }
        public static Object[] FindObjectsOfTypeAll(Type type) { return Object.Find(type, true); }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.Find(typeof(T), true).Cast<T>().ToArray(); }
        /// <summary>
        /// Only runs a GC and is done at once; Unity unloads unreferenced assets.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { GC.Collect(); return new AsyncOperation { _isDone = true }; }
    }

    // A prefab is kept as JSON in a .prefab file under Resources:
    //   {"name": "..", "active": true, "tag": "..", "layer": 0, "rect": true,
    //    "components": [{"type": "Namespace.Class", "fields": {"field": value, ..}}], "children": [ <same shape> ]}
    // Loading gives an asset GameObject outside the scene (no lifecycle, not found by Find); Instantiate puts copies in.
    static class Prefab
    {
        internal static GameObject Load(string json) { return Build(Newtonsoft.Json.Linq.JObject.Parse(json), null); }

        static GameObject Build(Newtonsoft.Json.Linq.JObject o, Transform parent)
        {
            var go = new GameObject((string)o["name"] ?? "Prefab", (bool?)o["rect"] == true ? new[] { typeof(RectTransform) } : Type.EmptyTypes, false);
            GameObject.All.Remove(go);
            go._isAsset = true;
            go._active = (bool?)o["active"] ?? true;
            go.tag = (string)o["tag"] ?? "Untagged";
            go.layer = (int?)o["layer"] ?? 0;
            if (parent != null) go.transform.AttachTo(parent);
            foreach (Newtonsoft.Json.Linq.JObject c in o["components"] ?? new Newtonsoft.Json.Linq.JArray())
            {
                var name = (string)c["type"];
                var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(x => x != null)
                           ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } }).FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
                if (type == null) { Debug.LogError("Prefab component type not found: " + name); continue; }
                var comp = go.AddComponentSilently(type);
                if (comp is MonoBehaviour mb) PlayerLoop.Behaviours.Remove(mb);
                if (c["fields"] is Newtonsoft.Json.Linq.JObject fields)
                    foreach (var f in fields.Properties())
                    {
                        var fi = FieldOf(type, f.Name);
                        if (fi != null) fi.SetValue(comp, f.Value.ToObject(fi.FieldType));
                        else { var pi = type.GetProperty(f.Name); if (pi != null && pi.CanWrite) pi.SetValue(comp, f.Value.ToObject(pi.PropertyType)); }
                    }
            }
            foreach (Newtonsoft.Json.Linq.JObject ch in o["children"] ?? new Newtonsoft.Json.Linq.JArray()) Build(ch, go.transform);
            return go;
        }
        static System.Reflection.FieldInfo FieldOf(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }
    }
}
