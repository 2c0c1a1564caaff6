// Stands in for NGUI's UIRect and UIWidget: a rectangle with depth, colour/alpha, size and pivot
// that belongs to a UIPanel and can keep its BoxCollider at its size. Nothing is drawn; depth and
// visibility decide which widget UICamera's touches reach.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }

    // The nearest widget or panel above this object.
    public UIRect parent
    {
        get { Transform p = transform.parent; return p == null ? null : NGUITools.FindInParents<UIRect>(p); }
    }

    // Alpha as seen on screen: multiplied by every rect above.
    internal float finalAlpha
    {
        get { UIRect p = parent; return p == null ? alpha : alpha * p.finalAlpha; }
    }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    [NonSerialized] public UIPanel panel;
    public bool autoResizeBoxCollider;

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;

    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    public void SetDimensions(int w, int h)
    {
        mWidth = Math.Max(2, w);
        mHeight = Math.Max(2, h);
        if (autoResizeBoxCollider) ResizeCollider();
    }

    // Offsets of the pivot inside the rectangle: (0,0) bottom-left, (1,1) top-right.
    Vector2 pivotOffset
    {
        get
        {
            int p = (int)mPivot;
            return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
        }
    }

    // Bottom-left, top-left, top-right, bottom-right, in the widget's own space.
    internal Vector3[] localCorners
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    internal Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; i++) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    // Shown when enabled, active, not faded out and inside its panel's clip region.
    internal bool IsVisibleAt(Vector3 worldPoint)
    {
        return NGUITools.GetActive(this) && finalAlpha > 0.001f && (panel == null || panel.IsVisible(worldPoint));
    }

    public virtual void MakePixelPerfect() { }

    internal void ResizeCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null) NGUITools.UpdateWidgetCollider(box, true);
        else NGUITools.UpdateWidgetCollider2D(GetComponent<BoxCollider2D>());
    }

    protected virtual void OnEnable()
    {
        if (panel == null) panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel != null) panel.AddWidget(this);
    }

    protected virtual void OnDisable()
    {
        if (panel != null) panel.RemoveWidget(this);
        panel = null;
    }
}

// An atlas entry: its name and size in pixels.
[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int width;
    public int height;
}

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public System.Collections.Generic.List<UISpriteData> spriteList = new System.Collections.Generic.List<UISpriteData>();

    public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData s in spriteList)
            if (s.name == name) return s;
        return null;
    }
}

public class UISprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }

    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;
    [SerializeField] Type mType = Type.Simple;

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
    public Type type { get { return mType; } set { mType = value; } }
    public Texture mainTexture { get { return mAtlas != null ? mAtlas.texture : null; } }

    // Simple and filled sprites take the size of their atlas entry.
    public override void MakePixelPerfect()
    {
        UISpriteData sd = mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
        if (sd != null && (mType == Type.Simple || mType == Type.Filled)) SetDimensions(sd.width, sd.height);
    }
}

public class UITexture : UIWidget
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

    public override void MakePixelPerfect()
    {
        if (mTexture != null) SetDimensions(mTexture.width, mTexture.height);
    }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";

    public string text { get { return mText; } set { mText = value; } }
}
