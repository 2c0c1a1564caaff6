// Stands in for NGUI's UIProgressBar, UIScrollBar, UISlider and UIButton. A bar holds a value in
// 0..1; a change (and only a change) moves the scroll views bound to it. A slider steps its value
// on a pan while its collider is enabled. A button is only a marker here: its look is not drawn.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    [SerializeField] protected float mValue;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            foreach (UIScrollView sv in UIScrollView.list.ToArray())
                if (sv.horizontalScrollBar == this || sv.verticalScrollBar == this) sv.OnScrollBar();
        }
    }
}

public class UIScrollBar : UIProgressBar { }

public class UISlider : UIProgressBar
{
    // A collider on this object, 3D or 2D, is present and enabled.
    public bool isColliderEnabled
    {
        get
        {
            Collider c = GetComponent<Collider>();
            if (c != null) return c.enabled;
            Collider2D c2 = GetComponent<Collider2D>();
            return c2 != null && c2.enabled;
        }
    }

    // A pan right or left moves the value by an eighth.
    public void OnPan(Vector2 delta)
    {
        if (enabled && isColliderEnabled && delta.x != 0f) value += delta.x > 0f ? 0.125f : -0.125f;
    }
}

public class UIButton : MonoBehaviour { }
