// Stands in for NGUI's NGUITools (and the bounds part of NGUIMath): adding children, finding
// components in parents, activity checks, and box colliders fitted to widgets.
using UnityEngine;

public static class NGUITools
{
    // A new child object holding T, placed at the parent's origin on the parent's layer.
    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go.AddComponent<T>();
    }

    // The first T on the object itself or above it.
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go == null ? null : FindInParents<T>(go.transform);
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T c = t.GetComponent<T>();
            if (c != null) return c;
        }
        return null;
    }

    public static bool GetActive(Behaviour mb)
    {
        return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
    }

    // Gives the object a box collider (unless it has a 2D one) that covers its widget, or the
    // widgets below it.
    public static void AddWidgetCollider(GameObject go)
    {
        if (go == null) return;
        BoxCollider2D box2D = go.GetComponent<BoxCollider2D>();
        if (box2D != null)
        {
            UpdateWidgetCollider2D(box2D);
            return;
        }
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null)
        {
            box = go.AddComponent<BoxCollider>();
            box.isTrigger = true;
        }
        UpdateWidgetCollider(box, false);
    }

    public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive)
    {
        if (box == null) return;
        Bounds b = WidgetBounds(box.gameObject, considerInactive);
        box.center = b.center;
        box.size = new Vector3(b.size.x, b.size.y, 0f);
    }

    internal static void UpdateWidgetCollider2D(BoxCollider2D box)
    {
        if (box == null) return;
        Bounds b = WidgetBounds(box.gameObject, false);
        box.offset = b.center;
        box.size = b.size;
    }

    static Bounds WidgetBounds(GameObject go, bool considerInactive)
    {
        UIWidget w = go.GetComponent<UIWidget>();
        if (w == null) return CalculateRelativeWidgetBounds(go.transform, go.transform, considerInactive);
        Vector3[] c = w.localCorners;
        return new Bounds((c[0] + c[2]) * 0.5f, c[2] - c[0]);
    }

    // The box around the widgets at and below content, in relativeTo's space.
    internal static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>(considerInactive))
        {
            if (!considerInactive && !w.enabled) continue;
            foreach (Vector3 corner in w.worldCorners)
            {
                Vector3 p = relativeTo.InverseTransformPoint(corner);
                if (!any) b = new Bounds(p, Vector3.zero);
                else b.Encapsulate(p);
                any = true;
            }
        }
        return b;
    }
}
