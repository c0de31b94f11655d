// Stands in for the Unity engine: UnityEngine.UI (graphics, text, selectables, scroll rect, layout, effects)
// holding their state; Button invokes onClick on a pointer click; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    [Serializable]
    public class RectOffset
    {
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// Always returns true in this stub, while Unity returns false when the screen ray misses
        /// the rectangle's plane. Callers that test the result therefore never take their false
        /// branch here.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = screenPoint;
            if (cam != null)
            {
                var planeZ = cam.ToView(rect.position).z;
                world = cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, planeZ));
            }
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var local);
            return rect.rect.Contains(local);
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint); }
        internal static Camera CameraOf(Transform t)
        {
            var c = t.GetComponentInParent<Canvas>();
            c = c != null ? c.rootCanvas : null;
            return c != null && c.renderMode == RenderMode.ScreenSpaceCamera ? c.worldCamera : null;
        }
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        static Material _defaultMaterial;
        protected Material m_Material;
        Color _color = Color.white;
        public static Material defaultGraphicMaterial { get { return _defaultMaterial ?? (_defaultMaterial = new Material((Shader)null) { name = "Default UI Material" }); } }
        public virtual Color color { get { return _color; } set { _color = value; } }
        public virtual Material material { get { return m_Material ?? defaultMaterial; } set { m_Material = value; } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Texture mainTexture { get { return null; } }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }
        public int depth { get { return canvasRenderer.absoluteDepth; } }
        internal override void OnAttached() { if (GetComponent<CanvasRenderer>() == null) gameObject.AddComponent<CanvasRenderer>(); }
        public virtual void SetNativeSize() { }
        /// <summary>
        /// Sets the colour at once and ignores duration, ignoreTimeScale and useAlpha, whereas
        /// Unity tweens the CanvasRenderer colour over the duration.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { canvasRenderer.SetColor(targetColor); }
        /// <summary>
        /// The alpha is likewise set at once, whereas Unity fades it over the duration.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }
        /// <summary>
        /// Ignores the screen point and camera. Unity also asks raycast filters such as masks up
        /// the hierarchy whether the point may hit.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return isActiveAndEnabled; }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get { return _override ?? sprite; } set { _override = value; } }
        Sprite _override;
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
        public bool fillCenter { get; set; } = true;
        public float fillAmount { get { return _fill; } set { _fill = Mathf.Clamp01(value); } }
        float _fill = 1f;
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : null; } }
        /// <summary>
        /// Divides by a fixed 100, whereas Unity divides by the canvas's reference pixels per unit,
        /// which is 100 only by default.
        /// </summary>
        public float pixelsPerUnit { get { return overrideSprite != null ? overrideSprite.pixelsPerUnit / 100f : 1f; } }
        public virtual float preferredWidth { get { return overrideSprite == null ? 0 : overrideSprite.rect.width / pixelsPerUnit; } }
        public virtual float preferredHeight { get { return overrideSprite == null ? 0 : overrideSprite.rect.height / pixelsPerUnit; } }
        public override void SetNativeSize() { if (overrideSprite != null) rectTransform.sizeDelta = new Vector2(preferredWidth, preferredHeight); }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public override Texture mainTexture { get { return texture; } }
        public override void SetNativeSize() { if (texture != null) rectTransform.sizeDelta = new Vector2(texture.width, texture.height); }
    }

    public class Text : MaskableGraphic
    {
        string _text = "";
        public virtual string text { get { return _text; } set { _text = value ?? ""; } }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public HorizontalWrapMode horizontalOverflow { get; set; } = HorizontalWrapMode.Wrap;
        public VerticalWrapMode verticalOverflow { get; set; } = VerticalWrapMode.Truncate;
        public float pixelsPerUnit { get { return 1f; } }
        public override Texture mainTexture { get { return font != null && font.material != null ? font.material.mainTexture : null; } }

        // estimated from the text: a glyph is about half the font size wide, a line 1.15 of it high
        const float GlyphWidth = 0.5f, LineHeight = 1.15f;
        string Plain { get { return supportRichText ? Regex.Replace(_text, "<[^>]+>", "") : _text; } }
        float Width(string line) { return line.Length * fontSize * GlyphWidth * (fontStyle == FontStyle.Bold || fontStyle == FontStyle.BoldAndItalic ? 1.1f : 1f); }
        IEnumerable<string> Lines(float maxWidth)
        {
            foreach (var line in Plain.Split('\n'))
            {
                if (maxWidth <= 0 || Width(line) <= maxWidth) { yield return line; continue; }
                var cur = "";
                foreach (var word in line.Split(' '))
                {
                    var next = cur.Length == 0 ? word : cur + " " + word;
                    if (cur.Length > 0 && Width(next) > maxWidth) { yield return cur; cur = word; } else cur = next;
                }
                yield return cur;
            }
        }
        public virtual float preferredWidth { get { return Lines(0).Select(Width).DefaultIfEmpty(0).Max(); } }
        public virtual float preferredHeight
        {
            get
            {
                var w = horizontalOverflow == HorizontalWrapMode.Wrap && rectTransform != null ? rectTransform.rect.width : 0;
                return Lines(w).Count() * fontSize * LineHeight * lineSpacing;
            }
        }
    }

    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }
        public static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock { normalColor = Color.white, highlightedColor = new Color32(245, 245, 245, 255), pressedColor = new Color32(200, 200, 200, 255),
                                        disabledColor = new Color32(200, 200, 200, 128), colorMultiplier = 1f, fadeDuration = 0.1f };
            }
        }
    }

    /// <summary>
    /// Handles only pointer down and up, so highlightedColor is never shown. Unity also reacts to
    /// pointer enter, exit and selection.
    /// </summary>
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public enum Transition { None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3 }
        bool _interactable = true;
        protected bool isPointerDown;
        public bool interactable { get { return _interactable; } set { _interactable = value; Tint(); } }
        public Transition transition { get; set; } = Transition.ColorTint;
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }

        // interactable unless a CanvasGroup above says otherwise
        public virtual bool IsInteractable()
        {
            if (!_interactable) return false;
            for (var t = transform; t != null; t = t.parent)
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (g.enabled && !g.interactable) return false;
                    if (g.ignoreParentGroups) return true;
                }
            return true;
        }
        void Tint()
        {
            // Only colour tinting is done, whereas Unity also swaps sprites or fires animator
            // triggers for the other transitions.
            if (transition != Transition.ColorTint || targetGraphic == null) return;
            var c = !IsInteractable() ? colors.disabledColor : isPointerDown ? colors.pressedColor : colors.normalColor;
            targetGraphic.CrossFadeColor(c * colors.colorMultiplier, 0f, true, true);
        }
        protected override void Awake() { if (targetGraphic == null) targetGraphic = GetComponent<Graphic>(); }
        public virtual void OnPointerDown(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) { isPointerDown = true; Tint(); } }
        public virtual void OnPointerUp(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) { isPointerDown = false; Tint(); } }
    }

    /// <summary>
    /// Clicks come only from the pointer here, whereas Unity also presses a button on a submit
    /// event.
    /// </summary>
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        ButtonClickedEvent _onClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return _onClick; } set { _onClick = value; } }
        void Press() { if (IsActive() && IsInteractable()) _onClick.Invoke(); }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
    }

    public class Slider : Selectable, IDragHandler
    {
        public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        float _value, _min, _max = 1f;
        bool _whole;
        RectTransform _fillRect, _handleRect;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public Direction direction { get; set; }
        public RectTransform fillRect { get { return _fillRect; } set { _fillRect = value; Visuals(); } }
        public RectTransform handleRect { get { return _handleRect; } set { _handleRect = value; Visuals(); } }
        public float minValue { get { return _min; } set { _min = value; Set(_value, true); } }
        public float maxValue { get { return _max; } set { _max = value; Set(_value, true); } }
        public bool wholeNumbers { get { return _whole; } set { _whole = value; Set(_value, true); } }
        public virtual float value { get { return _whole ? Mathf.Round(_value) : _value; } set { Set(value, true); } }
        public float normalizedValue
        {
            get { return Mathf.Approximately(_min, _max) ? 0 : Mathf.InverseLerp(_min, _max, value); }
            set { this.value = Mathf.Lerp(_min, _max, value); }
        }
        int Axis { get { return direction == Direction.LeftToRight || direction == Direction.RightToLeft ? 0 : 1; } }
        bool Reversed { get { return direction == Direction.RightToLeft || direction == Direction.TopToBottom; } }
        protected virtual void Set(float input, bool sendCallback)
        {
            var v = Mathf.Clamp(input, _min, _max);
            if (_whole) v = Mathf.Round(v);
            if (_value == v) { Visuals(); return; }
            _value = v;
            Visuals();
            if (sendCallback) onValueChanged.Invoke(v);
        }
        // the fill reaches, and the handle stands at, the normalized value along the slider's axis
        void Visuals()
        {
            float n = normalizedValue;
            if (_fillRect != null)
            {
                Vector2 amin = Vector2.zero, amax = Vector2.one;
                if (Reversed) amin[Axis] = 1 - n; else amax[Axis] = n;
                _fillRect.anchorMin = amin; _fillRect.anchorMax = amax;
            }
            if (_handleRect != null)
            {
                Vector2 amin = Vector2.zero, amax = Vector2.one;
                amin[Axis] = amax[Axis] = Reversed ? 1 - n : n;
                _handleRect.anchorMin = amin; _handleRect.anchorMax = amax;
            }
        }
        void FromPointer(PointerEventData e)
        {
            var area = (_fillRect != null ? _fillRect.parent : _handleRect != null ? _handleRect.parent : transform) as RectTransform ?? rectTransformOf;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(area, e.position, RectTransformUtility.CameraOf(area), out var local);
            var r = area.rect;
            var n = Mathf.Clamp01((local[Axis] - r.min[Axis]) / r.size[Axis]);
            normalizedValue = Reversed ? 1 - n : n;
        }
        RectTransform rectTransformOf { get { return (RectTransform)transform; } }
        public override void OnPointerDown(PointerEventData eventData) { base.OnPointerDown(eventData); if (IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left) FromPointer(eventData); }
        public virtual void OnDrag(PointerEventData eventData) { if (IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left) FromPointer(eventData); }
    }

    /// <summary>
    /// Handles dragging and inertia only, whereas Unity's ScrollRect also scrolls on the mouse
    /// wheel.
    /// </summary>
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        Vector2 _pointerStart, _contentStart, _prevPosition;
        bool _dragging;
        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        RectTransform View { get { return viewport ?? (RectTransform)transform; } }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || content == null) return;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(View, eventData.position, RectTransformUtility.CameraOf(View), out _pointerStart);
            _contentStart = _prevPosition = content.anchoredPosition;
            velocity = Vector2.zero;
            _dragging = true;
        }
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!_dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(View, eventData.position, RectTransformUtility.CameraOf(View), out var local)) return;
            var pos = _contentStart + (local - _pointerStart);
            var offset = Offset(pos - content.anchoredPosition);
            pos += offset;
            if (movementType == MovementType.Elastic) { if (offset.x != 0) pos.x -= Rubber(offset.x, View.rect.width); if (offset.y != 0) pos.y -= Rubber(offset.y, View.rect.height); }
            SetContentAnchoredPosition(pos);
        }
        static float Rubber(float overStretching, float viewSize) { return (1 - 1 / (Mathf.Abs(overStretching) * 0.55f / viewSize + 1)) * viewSize * Mathf.Sign(overStretching); }
        public virtual void OnEndDrag(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) _dragging = false; }
        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!horizontal) position.x = content.anchoredPosition.x;
            if (!vertical) position.y = content.anchoredPosition.y;
            if (position != content.anchoredPosition) { content.anchoredPosition = position; onValueChanged.Invoke(normalizedPosition); }
        }
        public void StopMovement() { velocity = Vector2.zero; }

        // how far the content must move (after moving by delta) to sit inside the view again
        Vector2 Offset(Vector2 delta)
        {
            var view = View.rect;
            var b = ContentBounds();
            b.position += delta;
            var o = Vector2.zero;
            if (movementType == MovementType.Unrestricted) return o;
            for (int i = 0; i < 2; i++)
            {
                float min = b.min[i], max = b.max[i], excess = view.size[i] - b.size[i];
                // content smaller than the view is held as if view-sized, about its pivot
                if (excess > 0) { var c = b.center[i] - excess * (content.pivot[i] - 0.5f); min = c - view.size[i] / 2; max = c + view.size[i] / 2; }
                if (min > view.min[i]) o[i] = view.min[i] - min;
                else if (max < view.max[i]) o[i] = view.max[i] - max;
            }
            return o;
        }
        Rect ContentBounds()
        {
            if (content == null) return new Rect();
            var corners = new Vector3[4];
            content.GetWorldCorners(corners);
            Vector2 min = View.InverseTransformPoint(corners[0]), max = min;
            foreach (var c in corners) { Vector2 l = View.InverseTransformPoint(c); min = Vector2.Min(min, l); max = Vector2.Max(max, l); }
            return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
        }
        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { horizontalNormalizedPosition = value.x; verticalNormalizedPosition = value.y; }
        }
        float Norm(int axis) { var b = ContentBounds(); var v = View.rect; var range = b.size[axis] - v.size[axis]; return range <= 0 ? (v.min[axis] > b.min[axis] ? 1 : 0) : (v.min[axis] - b.min[axis]) / range; }
        void SetNorm(int axis, float value)
        {
            var b = ContentBounds(); var v = View.rect;
            var range = b.size[axis] - v.size[axis];
            var target = v.min[axis] - value * range;
            var pos = content.anchoredPosition;
            pos[axis] += target - b.min[axis];
            SetContentAnchoredPosition(pos);
        }
        public float horizontalNormalizedPosition { get { return Norm(0); } set { SetNorm(0, value); } }
        public float verticalNormalizedPosition { get { return Norm(1); } set { SetNorm(1, value); } }

        // inertia after a drag, then back inside the view
        protected virtual void LateUpdate()
        {
            if (content == null) return;
            var dt = Time.unscaledDeltaTime;
            if (_dragging)
            {
                if (inertia && dt > 0) velocity = Vector2.Lerp(velocity, (content.anchoredPosition - _prevPosition) / dt, dt * 10);
                _prevPosition = content.anchoredPosition;
                return;
            }
            var offset = Offset(Vector2.zero);
            var pos = content.anchoredPosition;
            var v = velocity;
            for (int i = 0; i < 2; i++)
            {
                if (movementType != MovementType.Unrestricted && offset[i] != 0) { pos[i] += offset[i]; v[i] = 0; }
                else if (inertia) { v[i] *= Mathf.Pow(decelerationRate, dt); if (Mathf.Abs(v[i]) < 1) v[i] = 0; pos[i] += v[i] * dt; }
                else v[i] = 0;
            }
            velocity = v;
            SetContentAnchoredPosition(pos);
        }
    }

    public class Mask : UIBehaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        /// <summary>
        /// Checks only that the mask is active, whereas Unity also requires a Graphic on the same
        /// object.
        /// </summary>
        public virtual bool MaskEnabled() { return IsActive(); }
    }
    public class RectMask2D : UIBehaviour { public RectTransform rectTransform { get { return transform as RectTransform; } } }

    public class BaseRaycaster : UIBehaviour { public virtual Camera eventCamera { get { return RectTransformUtility.CameraOf(transform); } } }
    public class GraphicRaycaster : BaseRaycaster { }

    public class LayoutElement : UIBehaviour
    {
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1;
        public float minHeight { get; set; } = -1;
        public float preferredWidth { get; set; } = -1;
        public float preferredHeight { get; set; } = -1;
        public float flexibleWidth { get; set; } = -1;
        public float flexibleHeight { get; set; } = -1;
    }

    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
        protected RectTransform rectTransform { get { return transform as RectTransform; } }
        protected List<RectTransform> rectChildren
        {
            get
            {
                var l = new List<RectTransform>();
                foreach (Transform c in transform)
                    if (c is RectTransform rt && c.gameObject.activeInHierarchy && !(c.GetComponent<LayoutElement>() is LayoutElement le && le.ignoreLayout)) l.Add(rt);
                return l;
            }
        }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
        // every frame before rendering (and on Canvas.ForceUpdateCanvases) the active groups lay out, outer ones first
        internal static void LayoutAll()
        {
            foreach (var g in Object.FindObjectsOfType<LayoutGroup>().OrderBy(g => Depth(g.transform)))
                if (g.isActiveAndEnabled) { g.SetLayoutHorizontal(); g.SetLayoutVertical(); }
        }
        static int Depth(Transform t) { int d = 0; for (; t != null; t = t.parent) d++; return d; }
        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float required = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
            float available = rectTransform.rect.size[axis];
            return (axis == 0 ? padding.left : padding.top) + (available - required) * AlignmentOnAxis(axis);
        }
        // min, preferred and flexible size of a child: its LayoutElement where set, else its Image or Text
        protected static void Sizes(RectTransform child, int axis, out float min, out float preferred, out float flexible)
        {
            min = 0; preferred = 0; flexible = 0;
            var img = child.GetComponent<Image>(); var txt = child.GetComponent<Text>();
            if (img != null && img.isActiveAndEnabled) preferred = Math.Max(preferred, axis == 0 ? img.preferredWidth : img.preferredHeight);
            if (txt != null && txt.isActiveAndEnabled) preferred = Math.Max(preferred, axis == 0 ? txt.preferredWidth : txt.preferredHeight);
            var le = child.GetComponent<LayoutElement>();
            if (le != null && le.isActiveAndEnabled)
            {
                float m = axis == 0 ? le.minWidth : le.minHeight, p = axis == 0 ? le.preferredWidth : le.preferredHeight, f = axis == 0 ? le.flexibleWidth : le.flexibleHeight;
                if (m >= 0) min = m;
                if (p >= 0) preferred = p;
                if (f >= 0) flexible = f;
            }
            preferred = Math.Max(min, preferred);
        }
        protected float AlignmentOnAxis(int axis) { return axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f; }
        // places a child at pos (from the top-left, y downwards) with the given size, anchored top-left
        protected void SetChildAlongAxis(RectTransform child, int axis, float pos, float size)
        {
            var a = child.anchorMin; a[axis] = axis == 0 ? 0 : 1; child.anchorMin = a;
            var b = child.anchorMax; b[axis] = axis == 0 ? 0 : 1; child.anchorMax = b;
            var sd = child.sizeDelta; sd[axis] = size; child.sizeDelta = sd;
            var ap = child.anchoredPosition;
            ap[axis] = axis == 0 ? pos + size * child.pivot[axis] : -pos - size * (1f - child.pivot[axis]);
            child.anchoredPosition = ap;
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;

        // the children share the main axis by their min/preferred/flexible sizes (forced expansion counts as flexible 1)
        // and fill the cross axis as far as their sizes allow, as the engine's 5.x layout does
        protected void Lay(int axis, bool isVertical)
        {
            var kids = rectChildren;
            float size = rectTransform.rect.size[axis] - (axis == 0 ? padding.horizontal : padding.vertical);
            bool expand = axis == 0 ? childForceExpandWidth : childForceExpandHeight;
            var mins = new float[kids.Count]; var prefs = new float[kids.Count]; var flexs = new float[kids.Count];
            for (int i = 0; i < kids.Count; i++) { Sizes(kids[i], axis, out mins[i], out prefs[i], out flexs[i]); if (expand) flexs[i] = Math.Max(flexs[i], 1); }
            if ((axis == 1) != isVertical)
            {
                for (int i = 0; i < kids.Count; i++)
                {
                    float required = Mathf.Clamp(size, mins[i], flexs[i] > 0 ? size : prefs[i]);
                    SetChildAlongAxis(kids[i], axis, GetStartOffset(axis, required), required);
                }
                return;
            }
            float gaps = Math.Max(0, kids.Count - 1) * spacing;
            float totalMin = mins.Sum() + gaps, totalPref = prefs.Sum() + gaps, totalFlex = flexs.Sum();
            float pos = axis == 0 ? padding.left : padding.top;
            if (totalFlex == 0 && totalPref < size) pos = GetStartOffset(axis, totalPref);
            float lerp = totalMin != totalPref ? Mathf.Clamp01((size - totalMin) / (totalPref - totalMin)) : 0;
            float perFlex = size > totalPref && totalFlex > 0 ? (size - totalPref) / totalFlex : 0;
            for (int i = 0; i < kids.Count; i++)
            {
                float s = Mathf.Lerp(mins[i], prefs[i], lerp) + flexs[i] * perFlex;
                SetChildAlongAxis(kids[i], axis, pos, s);
                pos += s + spacing;
            }
        }
    }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void SetLayoutHorizontal() { Lay(0, false); }
        public override void SetLayoutVertical() { Lay(1, false); }
    }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void SetLayoutHorizontal() { Lay(0, true); }
        public override void SetLayoutVertical() { Lay(1, true); }
    }

    // lays the active children out in cells, every frame before rendering
    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }
        public Corner startCorner { get; set; }
        public Axis startAxis { get; set; }
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }
        public Constraint constraint { get; set; }
        public int constraintCount { get { return _count; } set { _count = Math.Max(1, value); } }
        int _count = 2;

        public override void SetLayoutHorizontal() { Lay(); }
        public override void SetLayoutVertical() { }
        void Lay()
        {
            var kids = rectChildren;
            if (kids.Count == 0) return;
            var size = rectTransform.rect.size;
            int cols, rows;
            if (constraint == Constraint.FixedColumnCount) { cols = _count; rows = (kids.Count + cols - 1) / cols; }
            else if (constraint == Constraint.FixedRowCount) { rows = _count; cols = (kids.Count + rows - 1) / rows; }
            else
            {
                cols = cellSize.x + spacing.x <= 0 ? int.MaxValue : Math.Max(1, (int)Math.Floor((size.x - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                rows = cellSize.y + spacing.y <= 0 ? int.MaxValue : Math.Max(1, (int)Math.Floor((size.y - padding.vertical + spacing.y + 0.001f) / (cellSize.y + spacing.y)));
            }
            int perLine = startAxis == Axis.Horizontal ? Math.Min(cols, kids.Count) : Math.Min(rows, kids.Count);
            int lines = (kids.Count + perLine - 1) / perLine;
            int usedCols = startAxis == Axis.Horizontal ? perLine : lines, usedRows = startAxis == Axis.Horizontal ? lines : perLine;
            var used = new Vector2(usedCols * cellSize.x + (usedCols - 1) * spacing.x, usedRows * cellSize.y + (usedRows - 1) * spacing.y);
            var start = new Vector2(padding.left + (size.x - padding.horizontal - used.x) * AlignmentOnAxis(0), padding.top + (size.y - padding.vertical - used.y) * AlignmentOnAxis(1));
            int cornerX = (int)startCorner % 2, cornerY = (int)startCorner / 2;
            for (int i = 0; i < kids.Count; i++)
            {
                int x = startAxis == Axis.Horizontal ? i % perLine : i / perLine;
                int y = startAxis == Axis.Horizontal ? i / perLine : i % perLine;
                if (cornerX == 1) x = usedCols - 1 - x;
                if (cornerY == 1) y = usedRows - 1 - y;
                SetChildAlongAxis(kids[i], 0, start.x + (cellSize.x + spacing.x) * x, cellSize.x);
                SetChildAlongAxis(kids[i], 1, start.y + (cellSize.y + spacing.y) * y, cellSize.y);
            }
        }
    }

    public class Shadow : UIBehaviour
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
        public bool useGraphicAlpha { get; set; } = true;
    }
    public class Outline : Shadow { }

    public class InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        string _text = "";
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        // the text shows in its Text component, the placeholder only while it is empty
        public string text
        {
            get { return _text; }
            set
            {
                var v = value ?? "";
                if (v == _text) return;
                _text = v;
                if (textComponent != null) textComponent.text = v;
                if (placeholder != null) placeholder.enabled = v.Length == 0;
                onValueChanged.Invoke(v);
            }
        }
    }
}
