// Stands in for NGUI's UICamera: the first enabled UICamera reads Input each frame (the touches,
// or the mouse buttons when there are none), raycasts the colliders in front of the enabled UI
// cameras (highest panel and widget depth first, hidden widgets skipped) and sends OnPress(bool),
// OnDragStart, OnDrag(Vector2 delta), OnDragEnd and OnClick by SendMessage to the touched object.
// currentTouch/currentTouchID name the touch being dispatched and are cleared afterwards. A script
// that clears a touch's pressed/dragged objects takes it out of dispatch.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject current;
        public GameObject last;
        public GameObject pressed;
        public GameObject dragged;
        public bool touchBegan;
        public bool pressStarted;
        public bool dragStarted;
    }

    // Screen pixels a press must travel before it becomes a drag, and after which it is no click.
    const float MouseDragThreshold = 4f, MouseClickThreshold = 10f, TouchDragThreshold = 40f, TouchClickThreshold = 40f;
    const int NoTouch = -100;

    static readonly List<UICamera> list = new List<UICamera>();
    static readonly Dictionary<int, MouseOrTouch> s_Touches = new Dictionary<int, MouseOrTouch>();

    public static MouseOrTouch currentTouch;
    public static int currentTouchID = NoTouch;

    static UICamera()
    {
        Player.OnReset += () =>
        {
            list.Clear();
            s_Touches.Clear();
            currentTouch = null;
            currentTouchID = NoTouch;
        };
    }

    public static UICamera first { get { return list.Count > 0 ? list[0] : null; } }

    public static Camera mainCamera { get { UICamera f = first; return f != null ? f.GetComponent<Camera>() : null; } }

    // The state of a finger (id >= 0) or mouse button (-1 left, -2 right, -3 middle).
    public static MouseOrTouch GetTouch(int id, bool createIfMissing)
    {
        MouseOrTouch t;
        if (!s_Touches.TryGetValue(id, out t) && createIfMissing)
            s_Touches[id] = t = new MouseOrTouch();
        return t;
    }

    void OnEnable() { list.Add(this); }

    void OnDisable() { list.Remove(this); }

    void Update()
    {
        if (first != this) return;
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                bool ended = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
                MouseOrTouch t = GetTouch(touch.fingerId, true);
                Move(t, touch.position, touch.phase == TouchPhase.Began, Raycast(touch.position));
                Dispatch(touch.fingerId, t, ended);
                if (ended) s_Touches.Remove(touch.fingerId);
            }
            return;
        }
        Vector2 mouse = Input.mousePosition;
        GameObject hit = Raycast(mouse);
        for (int button = 0; button < 3; button++)
        {
            MouseOrTouch t = GetTouch(-1 - button, true);
            Move(t, mouse, Input.GetMouseButtonDown(button), hit);
            Dispatch(-1 - button, t, Input.GetMouseButtonUp(button));
        }
    }

    static void Move(MouseOrTouch t, Vector2 pos, bool began, GameObject hit)
    {
        t.delta = began ? Vector2.zero : pos - t.pos;
        t.pos = pos;
        t.current = hit;
        if (began) t.touchBegan = true;
    }

    /// <summary>
    /// Only press, drag and click messages are sent from here. No OnHover, OnSelect, OnDrop or
    /// OnDoubleClick is sent, though NGUI's UICamera sends all of them.
    /// </summary>
    static void Dispatch(int id, MouseOrTouch t, bool released)
    {
        currentTouch = t;
        currentTouchID = id;
        try
        {
            if (t.touchBegan)
            {
                t.touchBegan = false;
                t.pressStarted = true;
                t.dragStarted = false;
                t.totalDelta = Vector2.zero;
                t.pressed = t.dragged = t.last = t.current;
                Notify(t.pressed, "OnPress", true);
            }
            else if (t.pressStarted && t.delta.sqrMagnitude > 0f)
            {
                t.totalDelta += t.delta;
                float threshold = id < 0 ? MouseDragThreshold : TouchDragThreshold;
                if (!t.dragStarted && t.dragged != null && t.totalDelta.sqrMagnitude > threshold * threshold)
                {
                    t.dragStarted = true;
                    Notify(t.dragged, "OnDragStart", null);
                }
                if (t.dragStarted && t.dragged != null) Notify(t.dragged, "OnDrag", t.delta);
            }
            if (released && t.pressStarted)
            {
                t.pressStarted = false;
                if (t.dragStarted && t.dragged != null) Notify(t.dragged, "OnDragEnd", null);
                GameObject target = t.pressed;
                if (target != null)
                {
                    Notify(target, "OnPress", false);
                    float click = id < 0 ? MouseClickThreshold : TouchClickThreshold;
                    if (t.pressed == target && t.current == target && t.totalDelta.sqrMagnitude <= click * click)
                        Notify(target, "OnClick", null);
                }
                t.pressed = t.dragged = null;
                t.dragStarted = false;
            }
        }
        finally
        {
            currentTouch = null;
            currentTouchID = NoTouch;
        }
    }

    static void Notify(GameObject go, string message, object arg)
    {
        if (go != null && go.activeInHierarchy) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
    }

    // The topmost visible object under a screen point, trying the UI cameras in order.
    static GameObject Raycast(Vector2 screenPos)
    {
        foreach (UICamera uiCam in list.ToArray())
        {
            Camera cam = uiCam.GetComponent<Camera>();
            if (cam == null || !cam.enabled) continue;
            Rect r = cam.pixelRect;
            if (screenPos.x < r.x || screenPos.x >= r.x + r.width || screenPos.y < r.y || screenPos.y >= r.y + r.height) continue;
            Ray ray = cam.ScreenPointToRay(screenPos);
            GameObject best = null;
            int bestPanel = 0, bestDepth = 0;
            float bestDistance = 0f;
            // Every 3D collider along the ray counts, whatever its layer. NGUI limits this raycast
            // to the camera's culling mask combined with its event receiver mask, and can hit 2D
            // colliders as well.
            foreach (RaycastHit hit in Physics.RaycastAll(ray, cam.farClipPlane - cam.nearClipPlane))
            {
                GameObject go = hit.collider.gameObject;
                UIWidget w = NGUITools.FindInParents<UIWidget>(go);
                if (w != null && !w.IsVisibleAt(hit.point)) continue;
                UIPanel p = w != null && w.panel != null ? w.panel : NGUITools.FindInParents<UIPanel>(go);
                if (w == null && p != null && (!p.IsVisible(hit.point) || p.finalAlpha < 0.001f)) continue;
                int panelDepth = p != null ? p.depth : 0, depth = w != null ? w.depth : 0;
                if (best == null || panelDepth > bestPanel || (panelDepth == bestPanel && (depth > bestDepth || (depth == bestDepth && hit.distance < bestDistance))))
                {
                    best = go;
                    bestPanel = panelDepth;
                    bestDepth = depth;
                    bestDistance = hit.distance;
                }
            }
            if (best != null) return best;
        }
        return null;
    }
}
