// Stands in for NGUI's UIPanel (and the clipping enum of UIDrawCall): the widgets it holds, its
// depth and alpha, and its clip region (base region moved by the clip offset), which hides
// widgets from touches outside it. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIDrawCall
{
    public enum Clipping { None = 0, TextureMask = 1, SoftClip = 3, ConstrainButDontClip = 4 }
}

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;

    internal readonly List<UIWidget> widgets = new List<UIWidget>();

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }
    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }

    // Width and height of the clip region, or of the screen in the UIRoot's units when not clipped.
    public float width { get { return mClipping != UIDrawCall.Clipping.None ? mClipRange.z : ScreenHeight() * Screen.width / Screen.height; } }
    public float height { get { return mClipping != UIDrawCall.Clipping.None ? mClipRange.w : ScreenHeight(); } }

    float ScreenHeight()
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
        return root != null ? root.activeHeight : Screen.height;
    }

    // Centre (x, y) and size (z, w) of the visible region in the panel's own space.
    public Vector4 finalClipRegion
    {
        get
        {
            Vector2 c = mClipping != UIDrawCall.Clipping.None ? new Vector2(mClipRange.x, mClipRange.y) : Vector2.zero;
            return new Vector4(c.x + mClipOffset.x, c.y + mClipOffset.y, width, height);
        }
    }

    // Bottom-left, top-left, top-right, bottom-right of the visible region in world space.
    public Vector3[] worldCorners
    {
        get
        {
            Vector4 r = finalClipRegion;
            float x0 = r.x - r.z * 0.5f, y0 = r.y - r.w * 0.5f, x1 = r.x + r.z * 0.5f, y1 = r.y + r.w * 0.5f;
            Transform t = transform;
            return new[] { t.TransformPoint(new Vector3(x0, y0)), t.TransformPoint(new Vector3(x0, y1)),
                t.TransformPoint(new Vector3(x1, y1)), t.TransformPoint(new Vector3(x1, y0)) };
        }
    }

    internal bool IsVisible(Vector3 worldPoint)
    {
        if (mClipping == UIDrawCall.Clipping.None || mClipping == UIDrawCall.Clipping.ConstrainButDontClip) return true;
        Vector3 p = transform.InverseTransformPoint(worldPoint);
        Vector4 r = finalClipRegion;
        return Mathf.Abs(p.x - r.x) <= r.z * 0.5f && Mathf.Abs(p.y - r.y) <= r.w * 0.5f;
    }

    public void AddWidget(UIWidget w)
    {
        if (w != null && !widgets.Contains(w)) widgets.Add(w);
    }

    public void RemoveWidget(UIWidget w)
    {
        widgets.Remove(w);
    }
}
