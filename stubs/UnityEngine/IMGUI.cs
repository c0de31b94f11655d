// Stands in for the Unity engine: the immediate-mode GUI (Event, GUI, GUILayout, GUIStyle); nothing is drawn.
namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Ignore = 11, Used = 12 }

    public sealed class Event
    {
        public static Event current { get; set; }
        public EventType type { get; set; }
        public KeyCode keyCode { get; set; }
        public Vector2 mousePosition { get; set; }
        public char character { get; set; }
        public void Use() { type = EventType.Used; }
        public static Event KeyboardEvent(string key)
        {
            var e = new Event { type = EventType.KeyDown };
            if (System.Enum.TryParse<KeyCode>(key, true, out var k)) e.keyCode = k;
            return e;
        }
    }
}
