// Stands in for the Unity engine: the immediate-mode GUI (Event, GUI, GUILayout, GUIStyle); nothing is drawn, but
// controls are placed as Unity lays them out (in the plainest form) and the device's touch presses a button.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }

    public sealed class Event
    {
        public static Event current { get; set; }
        public EventType type { get; set; }
        public KeyCode keyCode { get; set; }
        public static Event KeyboardEvent(string key)
        {
            var e = new Event { type = EventType.KeyDown };
            if (System.Enum.TryParse<KeyCode>(key, true, out var k)) e.keyCode = k;
            return e;
        }
    }
}

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; } = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// Only name, font size, alignment and font style are copied. Unity's copy constructor
        /// copies every setting, so here the states, font, padding, margin and border start at
        /// their defaults.
        /// </summary>
        public GUIStyle(GUIStyle other) { if (other != null) { name = other.name; fontSize = other.fontSize; alignment = other.alignment; fontStyle = other.fontStyle; } }
        public GUIStyle(string styleName) { name = styleName; }
        public static implicit operator GUIStyle(string str) { return new GUIStyle(str); }
        public string name { get; set; } = "";
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset border { get; set; } = new RectOffset();
    }

    public class GUIContent
    {
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public string text { get; set; } = "";
    }

    public sealed class GUILayoutOption { internal GUILayoutOption(string kind, float value) { Kind = kind; Value = value; } internal readonly string Kind; internal readonly float Value; }

    // GUI.* stand at the rect given; GUILayout.* go one under the other from the screen's top left (each OnGUI starts
    // there), side by side between BeginHorizontal and EndHorizontal, inside a Window from its corner; a layout control
    // is as big as its Width/Height options, else one line of its text. A scroll view neither clips nor scrolls: all
    // its content is laid out. What an OnGUI pass placed (labels, boxes, buttons) is EngineHost.Drawn after it; the
    // point EngineHost.Touch touched presses, in the next pass, the first button whose rect holds it. Fields and
    // toggles keep their values.
    static class IMGUI
    {
        sealed class Group { internal float X, Y, Width, Height; internal bool Horizontal; }
        static readonly Stack<Group> Groups = new Stack<Group>(new[] { new Group() });
        static Vector2? _touched, _touch;
        static List<EngineHost.DrawnControl> _drawing = new List<EngineHost.DrawnControl>();
        internal static EngineHost.DrawnControl[] Drawn = new EngineHost.DrawnControl[0];

        internal static void Touch(float x, float y) { lock (Groups) _touched = new Vector2(x, y); }
        internal static void BeginPass() { lock (Groups) { _touch = _touched; _touched = null; } _drawing = new List<EngineHost.DrawnControl>(); }
        internal static void BeginOnGUI() { Groups.Clear(); Groups.Push(new Group()); }
        internal static void EndPass() { Drawn = _drawing.ToArray(); _touch = null; }
        internal static void Clear() { lock (Groups) _touched = _touch = null; Drawn = new EngineHost.DrawnControl[0]; }

        internal static void Draw(string control, string text, Rect r)
        {
            _drawing.Add(new EngineHost.DrawnControl { Control = control, Text = text, X = r.x, Y = r.y, Width = r.width, Height = r.height });
        }
        internal static bool Press(string text, Rect r)
        {
            Draw("Button", text, r);
            if (_touch == null || !r.Contains(_touch.Value)) return false;
            _touch = null;
            return true;
        }

        /// <summary>The next place in the layout for a control of that text, style and options.</summary>
        internal static Rect Place(string text, GUIStyle style, GUILayoutOption[] options)
        {
            float line = style != null && style.fontSize > 0 ? style.fontSize : 20f;
            float width = (text ?? "").Length * line / 2, height = line;
            foreach (var o in options) if (o.Kind == "Width") width = o.Value; else height = o.Value;
            return Place(width, height);
        }
        static Rect Place(float width, float height)
        {
            var g = Groups.Peek();
            var r = g.Horizontal ? new Rect(g.X + g.Width, g.Y, width, height) : new Rect(g.X, g.Y + g.Height, width, height);
            if (g.Horizontal) { g.Width += width; g.Height = Mathf.Max(g.Height, height); }
            else { g.Height += height; g.Width = Mathf.Max(g.Width, width); }
            return r;
        }
        internal static void BeginGroup(bool horizontal) { var at = Place(0, 0); Groups.Push(new Group { X = at.x, Y = at.y, Horizontal = horizontal }); }
        internal static void EndGroup() { var g = Groups.Pop(); Place(g.Width, g.Height); }
        internal static void Window(Rect at, GUI.WindowFunction func, int id)
        {
            Groups.Push(new Group { X = at.x, Y = at.y });
            func(id);
            Groups.Pop();
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static void Label(Rect position, string text) { IMGUI.Draw("Label", text, position); }
        public static void Label(Rect position, string text, GUIStyle style) { IMGUI.Draw("Label", text, position); }
        public static void Label(Rect position, GUIContent content) { IMGUI.Draw("Label", content.text, position); }
        public static void Label(Rect position, GUIContent content, GUIStyle style) { IMGUI.Draw("Label", content.text, position); }
        public static void Box(Rect position, string text) { IMGUI.Draw("Box", text, position); }
        public static void Box(Rect position, string text, GUIStyle style) { IMGUI.Draw("Box", text, position); }
        /// <summary>
        /// The value comes back unchanged even under a touch. In Unity, clicking a toggle flips it.
        /// </summary>
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) { return value; }
        /// <summary>
        /// The slider value never moves here. In Unity, dragging changes it.
        /// </summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption("Width", width); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption("Height", height); }
        public static void Label(string text, params GUILayoutOption[] options) { Label(text, null, options); }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { IMGUI.Draw("Label", text, IMGUI.Place(text, style, options)); }
        public static void Label(GUIContent content, params GUILayoutOption[] options) { Label(content.text, null, options); }
        public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { Label(content.text, style, options); }
        public static bool Button(string text, params GUILayoutOption[] options) { return Button(text, null, options); }
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return IMGUI.Press(text, IMGUI.Place(text, style, options)); }
        public static bool Button(GUIContent content, params GUILayoutOption[] options) { return Button(content.text, null, options); }
        public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { return Button(content.text, style, options); }
        public static void BeginHorizontal(params GUILayoutOption[] options) { IMGUI.BeginGroup(true); }
        public static void EndHorizontal() { IMGUI.EndGroup(); }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { IMGUI.BeginGroup(false); return scrollPosition; }
        public static void EndScrollView() { IMGUI.EndGroup(); }
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, Texture image, GUIStyle style, params GUILayoutOption[] options) { IMGUI.Window(screenRect, func, id); return screenRect; }
    }
}
