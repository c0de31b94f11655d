// Stands in for the Unity engine: UnityEngine.EventSystems (event data, handler interfaces, ExecuteEvents delivering to
// every component of an object that handles the event, EventSystem with RaycastAll over the UI graphics, input modules).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public class BaseEventData
    {
        /// <summary>
        /// The event system passed in is not kept here. Unity's event data holds on to it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerDrag { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public override string ToString() { return "<b>Position</b>: " + position + "\n<b>delta</b>: " + delta + "\n<b>pointerId</b>: " + pointerId + "\n<b>button</b>: " + button; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
        public BaseRaycaster module;
        public float index;
        public int depth;
        public int sortingOrder;
        public override string ToString() { return gameObject == null ? "" : "Name: " + gameObject.name; }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        static PointerEventData P(BaseEventData d) { return (PointerEventData)d; }
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, d) => h.OnPointerDown(P(d));
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } = (h, d) => h.OnPointerUp(P(d));
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, d) => h.OnPointerClick(P(d));
        public static EventFunction<IBeginDragHandler> beginDragHandler { get; } = (h, d) => h.OnBeginDrag(P(d));
        public static EventFunction<IDragHandler> dragHandler { get; } = (h, d) => h.OnDrag(P(d));
        public static EventFunction<IEndDragHandler> endDragHandler { get; } = (h, d) => h.OnEndDrag(P(d));
        // every active, enabled component on the object that implements the handler gets the event
        static List<T> Handlers<T>(GameObject target) where T : IEventSystemHandler
        {
            var l = new List<T>();
            if (target == null || !target.activeInHierarchy) return l;
            foreach (var c in target.GetComponents<Component>())
                if (c is T h && (!(c is Behaviour b) || b.isActiveAndEnabled)) l.Add(h);
            return l;
        }
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var handlers = Handlers<T>(target);
            foreach (var h in handlers)
                try { functor(h, eventData); } catch (Exception e) { Debug.LogException(e); }
            return handlers.Count > 0;
        }
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem _current;
        public static EventSystem current { get { return _current; } set { _current = value; } }
        public int pixelDragThreshold { get; set; } = 5;
        /// <summary>
        /// The last system enabled becomes current, and disabling it leaves none. In Unity, current
        /// is the first enabled system, and disabling it falls back to the next one.
        /// </summary>
        protected override void OnEnable() { _current = this; }
        protected override void OnDisable() { if (_current == (object)this) _current = null; }
        // the raycast targets under the pointer, topmost first: active graphics on canvases with a GraphicRaycaster,
        // not under a CanvasGroup that stops raycasts, whose rect holds the point
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            var hits = new List<RaycastResult>();
            foreach (var raycaster in Object.FindObjectsOfType<GraphicRaycaster>())
            {
                var canvas = raycaster.GetComponent<Canvas>();
                if (canvas == null) continue;
                var cam = raycaster.eventCamera;
                int order = 0;
                Walk(raycaster.transform, canvas, cam, raycaster, eventData.position, hits, ref order);
            }
            // drawn later means on top: order by sorting order, then by place in the root canvas's hierarchy
            var depth = new Dictionary<Transform, int>();
            foreach (var root in hits.Select(h => h.gameObject.GetComponentInParent<Canvas>().rootCanvas.transform).Distinct())
            {
                int i = 0;
                Number(root, depth, ref i);
            }
            raycastResults.AddRange(hits.Select(h => { h.depth = depth[h.gameObject.transform]; return h; })
                .OrderByDescending(h => h.sortingOrder).ThenByDescending(h => h.depth).Select((h, i) => { h.index = i; return h; }));
        }
        static void Number(Transform t, Dictionary<Transform, int> depth, ref int i)
        {
            depth[t] = i++;
            foreach (var c in t.Children) Number(c, depth, ref i);
        }

        static void Walk(Transform t, Canvas canvas, Camera cam, GraphicRaycaster module, Vector2 point, List<RaycastResult> hits, ref int order)
        {
            if (!t.gameObject.activeInHierarchy) return;
            foreach (var g in t.GetComponents<CanvasGroup>()) if (g.enabled && !g.blocksRaycasts) return;
            if (t is RectTransform rt)
            {
                var mask = t.GetComponent<Mask>();
                var clip = t.GetComponent<RectMask2D>();
                bool inside = RectTransformUtility.RectangleContainsScreenPoint(rt, point, cam);
                if (((mask != null && mask.MaskEnabled()) || (clip != null && clip.IsActive())) && !inside) return;
                var gr = t.GetComponent<Graphic>();
                if (gr != null && gr.raycastTarget && gr.isActiveAndEnabled && inside)
                    hits.Add(new RaycastResult { gameObject = t.gameObject, module = module, depth = order, sortingOrder = canvas.overrideSorting || canvas.isRootCanvas ? canvas.sortingOrder : canvas.rootCanvas.sortingOrder });
            }
            order++;
            foreach (var c in t.Children.ToArray())
                if (c.GetComponent<GraphicRaycaster>() == null) Walk(c, canvas, cam, module, point, hits, ref order);
        }
    }

    public abstract class BaseInputModule : UIBehaviour { }
    public class TouchInputModule : BaseInputModule { }
}
