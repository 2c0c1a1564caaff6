// Stands in for NGUI's UIScrollView, UIDragScrollView and SpringPanel. A scroll view moves its
// clipped panel's content by moving the panel's transform and shifting the clip offset back, so
// the visible region stays where it is. Presses and drags come from UIDragScrollView (forwarded
// from UICamera); on release the content keeps some momentum and springs back inside the clip
// region. Its scroll bars follow the content, and moving a bar moves the content.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public delegate void OnDragNotification();

    internal static readonly List<UIScrollView> list = new List<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public bool restrictWithinPanel = true;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;

    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onStoppedMoving;

    bool mPressed;
    bool mDragStarted;
    bool mMoving;
    bool mIgnoreCallbacks;
    int mDragID;
    Vector3 mLastPos;
    Vector3 mMomentum;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    // The content's box in the scroll view's own space.
    public Bounds bounds { get { return NGUITools.CalculateRelativeWidgetBounds(transform, transform, false); } }

    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; } }
    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted; } }

    void OnEnable() { list.Add(this); }

    void OnDisable() { list.Remove(this); }

    void Start() { UpdateScrollbars(); }

    // The point under a screen position on the scroll view's plane, seen through the UI camera.
    bool HitPoint(Vector2 screenPos, out Vector3 point)
    {
        point = Vector3.zero;
        Camera cam = UICamera.mainCamera;
        if (cam == null) return false;
        Ray ray = cam.ScreenPointToRay(screenPos);
        float distance;
        if (!new Plane(-transform.forward, transform.position).Raycast(ray, out distance)) return false;
        point = ray.GetPoint(distance);
        return true;
    }

    public void Press(bool pressed)
    {
        if (pressed)
        {
            if (mPressed || !enabled || UICamera.currentTouch == null) return;
            mPressed = true;
            mDragStarted = false;
            mDragID = UICamera.currentTouchID;
            mMomentum = Vector3.zero;
            SpringPanel sp = GetComponent<SpringPanel>();
            if (sp != null) sp.enabled = false;
            HitPoint(UICamera.currentTouch.pos, out mLastPos);
            return;
        }
        if (!mPressed || (UICamera.currentTouch != null && UICamera.currentTouchID != mDragID)) return;
        mPressed = false;
        if (restrictWithinPanel) RestrictWithinBounds(false);
        if (mDragStarted)
        {
            mDragStarted = false;
            if (onDragFinished != null) onDragFinished();
        }
    }

    public void Drag()
    {
        if (!mPressed || !enabled || UICamera.currentTouch == null || UICamera.currentTouchID != mDragID) return;
        Vector3 hit;
        if (!HitPoint(UICamera.currentTouch.pos, out hit)) return;
        if (!mDragStarted)
        {
            // The drag starts where the touch is now, so the content doesn't jump by the threshold.
            mDragStarted = mMoving = true;
            mLastPos = hit;
            if (onDragStarted != null) onDragStarted();
            return;
        }
        Vector3 offset = transform.InverseTransformPoint(hit) - transform.InverseTransformPoint(mLastPos);
        mLastPos = hit;
        if (!canMoveHorizontally) offset.x = 0f;
        if (!canMoveVertically) offset.y = 0f;
        offset.z = 0f;
        mMomentum = (mMomentum + offset) * 0.5f;
        MoveRelative(offset);
    }

    // Moves the content by an offset in the scroll view's space; the clip region stays put.
    public void MoveRelative(Vector3 relative)
    {
        MoveContent(relative);
        UpdateScrollbars();
    }

    void MoveContent(Vector3 relative)
    {
        if (relative.sqrMagnitude == 0f) return;
        transform.localPosition += relative;
        UIPanel p = panel;
        p.clipOffset = p.clipOffset - (Vector2)relative;
    }

    // Places the content so that 0 shows its left (top) edge and 1 its right (bottom) edge.
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        Bounds b = bounds;
        Vector4 r = panel.finalClipRegion;
        Vector2 c = new Vector2(r.x, r.y);
        if (canMoveHorizontally) c.x = b.min.x + r.z * 0.5f + x * (b.size.x - r.z);
        if (canMoveVertically) c.y = b.max.y - r.w * 0.5f - y * (b.size.y - r.w);
        MoveContent(new Vector3(r.x - c.x, r.y - c.y));
        if (updateScrollbars) UpdateScrollbars();
    }

    public void ResetPosition()
    {
        SetDragAmount(0f, 0f, true);
    }

    internal void UpdateScrollbars()
    {
        Bounds b = bounds;
        Vector4 r = panel.finalClipRegion;
        mIgnoreCallbacks = true;
        if (horizontalScrollBar != null && b.size.x > r.z) horizontalScrollBar.value = (r.x - r.z * 0.5f - b.min.x) / (b.size.x - r.z);
        if (verticalScrollBar != null && b.size.y > r.w) verticalScrollBar.value = (b.max.y - (r.y + r.w * 0.5f)) / (b.size.y - r.w);
        mIgnoreCallbacks = false;
    }

    // A bound scroll bar's value changed: the content follows it.
    internal void OnScrollBar()
    {
        if (mIgnoreCallbacks) return;
        SetDragAmount(horizontalScrollBar != null ? horizontalScrollBar.value : 0f, verticalScrollBar != null ? verticalScrollBar.value : 0f, false);
    }

    // How far the content must move to cover the clip region (or, when smaller, to sit inside it).
    static float Constrain(float min, float max, float clipMin, float clipMax)
    {
        bool larger = max - min > clipMax - clipMin;
        if (larger ? min > clipMin : min < clipMin) return clipMin - min;
        if (larger ? max < clipMax : max > clipMax) return clipMax - max;
        return 0f;
    }

    internal bool RestrictWithinBounds(bool instant)
    {
        Bounds b = bounds;
        Vector4 r = panel.finalClipRegion;
        Vector3 d = Vector3.zero;
        if (canMoveHorizontally) d.x = Constrain(b.min.x, b.max.x, r.x - r.z * 0.5f, r.x + r.z * 0.5f);
        if (canMoveVertically) d.y = Constrain(b.min.y, b.max.y, r.y - r.w * 0.5f, r.y + r.w * 0.5f);
        if (d.sqrMagnitude < 0.01f) return false;
        mMomentum = Vector3.zero;
        if (instant) MoveRelative(d);
        else SpringPanel.Begin(gameObject, transform.localPosition + d, 13f);
        return true;
    }

    void LateUpdate()
    {
        float dt = Time.unscaledDeltaTime;
        if (mMomentum.sqrMagnitude > 0.0001f)
        {
            if (!mPressed)
            {
                MoveRelative(mMomentum);
                if (restrictWithinPanel && RestrictWithinBounds(false)) mMomentum = Vector3.zero;
            }
            mMomentum *= Mathf.Clamp01(1f - 9f * dt);
        }
        else mMomentum = Vector3.zero;
        SpringPanel sp = GetComponent<SpringPanel>();
        bool moving = mPressed || mMomentum != Vector3.zero || (sp != null && sp.enabled);
        if (mMoving && !moving)
        {
            mMoving = false;
            if (onStoppedMoving != null) onStoppedMoving();
        }
    }
}

public class UIDragScrollView : MonoBehaviour
{
    // When left empty, the scroll view above this object.
    public UIScrollView scrollView;

    bool Find()
    {
        if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        return scrollView != null;
    }

    void OnPress(bool pressed)
    {
        if (enabled && gameObject.activeInHierarchy && Find()) scrollView.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (enabled && Find()) scrollView.Drag();
    }
}

// Springs the object's local position to a target, shifting a panel's clip offset back so the
// visible region stays put, then disables itself and calls onFinished.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = before + (target - before) * (1f - (float)System.Math.Exp(-strength * Time.unscaledDeltaTime));
        bool done = (target - after).sqrMagnitude < 0.01f;
        if (done) after = target;
        transform.localPosition = after;
        UIPanel p = GetComponent<UIPanel>();
        if (p != null) p.clipOffset = p.clipOffset - (Vector2)(after - before);
        UIScrollView sv = GetComponent<UIScrollView>();
        if (sv != null) sv.UpdateScrollbars();
        if (!done) return;
        enabled = false;
        if (onFinished != null) onFinished();
    }
}
