/*
 * Captures one Unity GameObject as public fields for JSON: its name, text, active flag, layer,
 * tag, screen position and whether it can be tapped or swiped. The constructor records only the
 * object and its name, so InitProperties must be called to fill the rest. InitProperties runs in a
 * fixed order because later steps read ParentRenderMode and PositionX/PositionY, which earlier
 * steps set. Interactivity comes from an enabled Button or from pointer and drag handler
 * interfaces. It is then cleared if the object is outside every camera or if a different
 * interactable object is hit first by an EventSystem raycast at its position.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace UafServer
{

public class AutomationJsonGameObject
{
   public string           Name;
   public string           Text;
   public bool ActiveSelf;
   public int Layer;
   public string Tag;
   public float PositionX;
   public float PositionY;
   public float PositionZ;
   public bool Tappable;
   public bool Swipeable;
   /// <summary>
   /// Starts empty and is set in InitProperties; IsGameObjectVisible compares it against the
   /// strings ScreenSpaceCamera, WorldSpace and ScreenSpaceOverlay.
   /// </summary>
   public string ParentRenderMode = string.Empty;
   /// <summary>
   /// No method in this class assigns it, so a freshly built instance serializes it as null.
   /// </summary>
   public List<AutomationJsonGameObject> ChildrenGameObjects;
   /// <summary>
   /// Private, so AutomationObjectParser, which reads only public fields and properties, leaves the
   /// live object out of the JSON.
   /// </summary>
   GameObject mGameObject;

   private AutomationJsonGameObject() { }
   /// <summary>
   /// Every field other than Name keeps its default until InitProperties runs.
   /// </summary>
   public AutomationJsonGameObject(GameObject gameObject)
   {
      mGameObject = gameObject;
      Name = mGameObject.name;
   }

     /// <summary>
     /// ParentRenderMode must be set before the coordinate lookup and before
     /// SetIsTappableAndSwipeable, which reads it for visibility. PositionX/PositionY must be set
     /// before that call because it raycasts from them and may overwrite them.
     /// </summary>
     public void InitProperties()
    {
        SetText(mGameObject);
        ActiveSelf = mGameObject.activeSelf;
        Layer = mGameObject.layer;
        Tag = mGameObject.tag;
        ParentRenderMode = AutomationGameObjectUtils.GetParentRenderMode(mGameObject);
        Vector2 coords = AutomationGameObjectUtils.
                                            GetScreenSpaceGameObjectCoords(mGameObject, ParentRenderMode);

        PositionX = coords.x;
        PositionY = coords.y;
        // Z is the raw world-space value, not a screen value like X and Y.
        PositionZ = mGameObject.transform.position.z;        
        SetIsTappableAndSwipeable(mGameObject);
    }

    void SetIsTappableAndSwipeable(GameObject gameObject)
    {
        // IsGameObjectInteractable runs first and, for this object, already sets Tappable and
        // Swipeable as a side effect; visibility is checked only if it returned true, and failing
        // either check clears both flags.
        if (!IsGameObjectInteractable(gameObject) || !IsGameObjectVisible(gameObject))
        {
            Swipeable = false;
            Tappable = false;
            return;
        }

        Vector2 point = new Vector2(this.PositionX, this.PositionY);
        // The nudged point is also written back to PositionX/PositionY.
        point = VerifyCoordsBasedOnPivotPoint(gameObject, point);

        // Requires EventSystem.current to be set; the pointer event carries only the screen
        // position.
        UnityEngine.EventSystems.PointerEventData pointerEventData = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        pointerEventData.position = point;

        List<UnityEngine.EventSystems.RaycastResult> raycastResults = new List<UnityEngine.EventSystems.RaycastResult>();

        // RaycastAll returns hits sorted front to back, so the loop sees whatever lies on top
        // first.
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(pointerEventData, raycastResults);

        if (raycastResults.Count > 0)
        {
            for (int index = 0; index < raycastResults.Count; index++)
            {
                GameObject raycastResult = raycastResults[index].gameObject;
                // Hits are matched by name, so any object sharing this name counts as this one;
                // reaching it keeps the flags set by IsGameObjectInteractable.
                if (raycastResult.name == Name)
                {
                    return;
                }

                // A different interactable object in front covers this one, so both flags are
                // cleared; non-interactable hits in front are passed over.
                if (IsGameObjectInteractable(raycastResult))
                {
                    Tappable = false;
                    Swipeable = false;
                    return;
                }
            }
        }
        else
        {
            // With no hits, or when the loop ends without a match, the flags stay as
            // IsGameObjectInteractable set them.
            return;
        }

    }

    /// <summary>
    /// Also used on raycast hits, so it writes Tappable/Swipeable only when the checked object's
    /// name equals Name. An enabled Button counts as tappable and not swipeable, ahead of any
    /// handler interfaces.
    /// </summary>
    bool IsGameObjectInteractable(GameObject gameObject)
    {
        if (CheckIfGameObjectHasButtonObject(gameObject))
        {
            if (gameObject.name == Name)
            {
                Tappable = true;
                Swipeable = false;
            }
            return true;
        }
        else
        {
            return IsTappableByImplementingAnInteractableInterface(gameObject);
        }
    }

    bool CheckIfGameObjectHasButtonObject(GameObject gameObject)
    {
        // Only the Button's enabled flag is checked, not its interactable setting.
        var isButtonAttached = gameObject.GetComponent<Button>() != null;
        return isButtonAttached && gameObject.GetComponent<Button>().enabled;
    }

    /// <summary>
    /// Visible means the object's world-space rectangle intersects at least one camera frustum.
    /// This is tested only for ScreenSpaceCamera and WorldSpace and only when the object has a
    /// RectTransform. ScreenSpaceOverlay counts as visible even with no cameras, and any other
    /// mode, including the empty default, does not.
    /// </summary>
    bool IsGameObjectVisible(GameObject gameObject)
    {
        bool isGameObjectVisible = false;
        
        if (Camera.allCamerasCount > 0)
        {
            if (ParentRenderMode == "ScreenSpaceCamera" || ParentRenderMode == "WorldSpace")
            {
                RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
                foreach (Camera camera in Camera.allCameras)
                {
                    if (rectTransform != null)
                    {
                        // Local rect size times lossy scale gives the world size, e.g. a 200x100
                        // rect at scale 0.01 spans 2x1 units; the Bounds have zero depth because
                        // the size is a Vector2.
                        Vector2 size = Vector2.Scale(rectTransform.rect.size, rectTransform.lossyScale);  
                        // transform.position is the pivot point, so the box is recentred before
                        // the frustum test.
                        Bounds rectTransformBounds = ConvertPivotPositionToCenterPosition(new Bounds(rectTransform.transform.position, size), rectTransform.pivot);                     
                        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
                        isGameObjectVisible = GeometryUtility.TestPlanesAABB(planes, rectTransformBounds);
                        if (isGameObjectVisible)
                        {
                            break;
                        }
                    }                    
                }
            }
        }

        if (ParentRenderMode == "ScreenSpaceOverlay")
        {
            isGameObjectVisible = true;
        }

        return isGameObjectVisible;
    }
    
     /// <summary>
     /// Walks the MonoBehaviours in component order and stops at the first one that implements any
     /// pointer or drag handler, so the flags reflect that component. For example, a component with
     /// only IDragHandler gives swipeable true and tappable false. Null entries are skipped.
     /// </summary>
     bool IsTappableByImplementingAnInteractableInterface(GameObject gameObject)
    {
        var isTappable = false;
        var isSwipeable = false;

        var mBehaviors = gameObject.GetComponents<MonoBehaviour>();

        if(mBehaviors != null)
        {
            foreach (var monoBehavior in mBehaviors)
            {
                if (monoBehavior != null)
                {
                    var monoBehaviorType = monoBehavior.GetType();
                    if (AreIPointerClickInterfacesAssignableFromType(monoBehaviorType))
                    {
                        isTappable = true;
                    }
                    if (AreIDragInterfacesAssignableFromType(monoBehaviorType))
                    {
                        isSwipeable = true;
                    }

                    if (isTappable || isSwipeable)
                    {
                        break;
                    }

                }
            }
            // Fields are written only for this object itself, so checking a raycast hit leaves
            // them untouched.
            if (gameObject.name == Name)
            {
                Tappable = isTappable;
                Swipeable = isSwipeable;
            }
        }
        return (isTappable || isSwipeable);
    }

    /// <summary>
    /// A click, down or up handler is enough to mark a type as tappable.
    /// </summary>
    private bool AreIPointerClickInterfacesAssignableFromType(System.Type type)
            {
                return typeof(UnityEngine.EventSystems.IPointerClickHandler).IsAssignableFrom(type) ||
                       typeof(UnityEngine.EventSystems.IPointerDownHandler).IsAssignableFrom(type) ||
                       typeof(UnityEngine.EventSystems.IPointerUpHandler).IsAssignableFrom(type);
            }

     /// <summary>
     /// A drag, begin-drag or end-drag handler is enough to mark a type as swipeable.
     /// </summary>
     private bool AreIDragInterfacesAssignableFromType(System.Type type)
            {
                return typeof(UnityEngine.EventSystems.IDragHandler).IsAssignableFrom(type) ||
                       typeof(UnityEngine.EventSystems.IEndDragHandler).IsAssignableFrom(type) ||
                       typeof(UnityEngine.EventSystems.IBeginDragHandler).IsAssignableFrom(type); 
            }
    

  /// <summary>
  /// When the pivot lies on a corner or edge of the rect, moves the point one unit toward the
  /// interior on the affected axes. For example, pivot (0,1) at (100,200) becomes (101,199), pivot
  /// (0.5,0) changes only y to 201, and pivot (0.5,0.5) changes nothing. Corners are tested before
  /// edges because edge tests such as x &lt; 1 with y == 0 would also match a corner.
  /// </summary>
  Vector2 VerifyCoordsBasedOnPivotPoint(GameObject gameObject, Vector2 point)
  {
      RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
        if(rectTransform != null)
        {
        Vector2 pivotPoint = rectTransform.pivot;
        if (pivotPoint.x == 0 && pivotPoint.y == 0)
        {
            point.x = Increment(point.x);
            point.y = Increment(point.y);
        }
        else if (pivotPoint.x == 0 && pivotPoint.y == 1)
        {
            point.x = Increment(point.x);
            point.y = Decrement(point.y);
        }
        else if (pivotPoint.x == 1 && pivotPoint.y == 0)
        {
            point.x = Decrement(point.x);
            point.y = Increment(point.y);
        }
        else if (pivotPoint.x == 1 && pivotPoint.y == 1)
        {
            point.x = Decrement(point.x);
            point.y = Decrement(point.y);
        }
        else if (pivotPoint.x < 1 && pivotPoint.y == 0)
        {
            point.y = Increment(point.y);
        }
        else if (pivotPoint.x == 0 && pivotPoint.y < 1)
        {
            point.x = Increment(point.x);
        }
        else if (pivotPoint.x == 1 && pivotPoint.y > 0)
        {
            point.x = Decrement(point.x);
        }
        else if (pivotPoint.x > 0 && pivotPoint.y == 1)
        {
            point.y = Decrement(point.y);
        }

        // Without a RectTransform nothing is stored; with one, the position is stored even when no
        // branch moved it.
        this.PositionX = point.x;
        this.PositionY = point.y;
    }

        return point;
  }

  float Increment(float value)
  {
      return value = value + 1f;
  }
  float Decrement(float value)
  {
      return value = value - 1f;
  }

  /// <summary>
  /// Moves a box positioned at its pivot so that it is centred, shifting each axis by the size
  /// times the pivot's distance from 0.5. For example, size (100,50), pivot (0,1) and position
  /// (10,20) give centre (60,-5).
  /// </summary>
  private Bounds ConvertPivotPositionToCenterPosition(Bounds originalBounds, Vector2 pivot)
    {
        Vector3 center = originalBounds.center;

        Vector3 size = originalBounds.size;

        if (pivot.y < 0.5)
        {
            center.y += (float)(size.y * (0.5 - pivot.y));
        }
        else if (pivot.y > 0.5)
        {
            center.y -= (float)(size.y * (pivot.y - 0.5));
        }

        if (pivot.x < 0.5)
        {
            center.x += (float)(size.x * (0.5 - pivot.x));
        }
        else if (pivot.x > 0.5)
        {
            center.x -= (float)(size.x * (pivot.x - 0.5));
        }

        return new Bounds(center, size);
    }

    /// <summary>
    /// A UI Text component takes precedence over a TextMesh; with neither, Text is the empty string
    /// rather than null.
    /// </summary>
    void SetText(GameObject gameObject)
    {
        Text = string.Empty;
        var uiText = gameObject.GetComponent<Text>();
        if (uiText != null)
        {
            Text = uiText.text;
        }
        else
        {
            TextMesh mText = gameObject.GetComponent<TextMesh>();
            if (mText != null)
            {
                Text = mText.text;
            }
        }
    }   
}
}
