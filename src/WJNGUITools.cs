/*
 * Builds and adjusts NGUI widgets from code. AddButton stacks a sprite, a collider, a UIButton and
 * an NGUIEventDelegate whose single clicks are forwarded by SendMessage. The fade and tint helpers
 * start one DOTween tween for each widget under a root, and the depth helper shifts a whole tree
 * by one amount. The scroll helpers compute a local target from the panel's clip corners and the
 * content bounds, then spring the view there.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// NGUI helpers for Lua and the components: the active root, buttons and sprites, fades, tints
/// and depths of a widget tree, scroll view positions, sprite atlases.
/// </summary>
public class WJNGUITools
{
    public static UIRoot GetActiveUIRoot()
    {
        // Searches the loaded scenes for an active UIRoot. With several roots, it returns
        // whichever one Unity finds first.
        return Object.FindObjectOfType<UIRoot>();
    }

    public static GameObject GetActiveUIRootGameObject()
    {
        UIRoot root = GetActiveUIRoot();
        return root ? root.gameObject : null;
    }

    // receiver.callback(button) is sent when the button is clicked
    public static GameObject AddButton(GameObject parent, UIAtlas atlas, string spriteName, int depth = 0, MonoBehaviour receiver = null, string callback = null)
    {
        UISprite sprite = AddSprite(parent, atlas, spriteName, depth);
        if (!sprite)
        {
            return null;
        }
        GameObject button = sprite.gameObject;
        // The collider is sized to the widget, so NGUI's raycast reaches the button.
        NGUITools.AddWidgetCollider(button);
        button.AddComponent<UIButton>();
        if (receiver && !string.IsNullOrEmpty(callback))
        {
            // The click goes through NGUIEventDelegate, so a second click within its double-touch
            // time raises OnDoubleTouch and sends no message.
            button.AddComponent<NGUIEventDelegate>().OnSingleClick += delegate (NGUIEventDelegate sender)
            {
                // The receiver may have been destroyed since the button was made; Unity's null
                // check then skips the send.
                if (receiver)
                    receiver.SendMessage(callback, button);
            };
        }
        return button;
    }

    public static UISprite AddSprite(GameObject parent, UIAtlas atlas, string spriteName, int depth = 0)
    {
        if (!parent)
        {
            return null;
        }
        UISprite sprite = NGUITools.AddChild<UISprite>(parent);
        sprite.name = spriteName;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        sprite.depth = depth;
        // Sizes the sprite to its native pixel size. CloneSprite then overwrites that size with
        // the source's.
        sprite.MakePixelPerfect();
        return sprite;
    }

    public static UISprite CloneSprite(UISprite source, GameObject parent, int depth = 0)
    {
        if (!source)
        {
            return null;
        }
        // The clone takes the given depth, not the source's. Type, size, colour and local
        // transform are copied afterwards.
        UISprite clone = AddSprite(parent, source.atlas, source.spriteName, depth);
        if (!clone)
        {
            return null;
        }
        clone.type = source.type;
        clone.width = source.width;
        clone.height = source.height;
        clone.color = source.color;
        clone.transform.localPosition = source.transform.localPosition;
        clone.transform.localRotation = source.transform.localRotation;
        clone.transform.localScale = source.transform.localScale;
        return clone;
    }

    // the widgets under root (root's own when includeSelf) tween their alpha to 0
    public static void FadeOutChildren(GameObject root, float duration, bool ignoreTimeScale = true, bool includeSelf = true)
    {
        FadeChildren(root, 0f, duration, ignoreTimeScale, includeSelf);
    }

    public static void FadeInChildren(GameObject root, float duration, bool ignoreTimeScale = true, bool includeSelf = true)
    {
        FadeChildren(root, 1f, duration, ignoreTimeScale, includeSelf);
    }

    static void FadeChildren(GameObject root, float alpha, float duration, bool ignoreTimeScale, bool includeSelf)
    {
        if (!root)
        {
            return;
        }
        // Inactive widgets are included, so hidden parts also reach the target alpha.
        foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>(true))
        {
            if (!includeSelf && w.gameObject == root)
            {
                continue;
            }
            UIWidget widget = w;
            // Killing by target first makes a new fade replace a running one instead of both
            // writing alpha. The SetTarget below is what lets the next call find it.
            DOTween.Kill(widget);
            // With ignoreTimeScale true the tween runs in unscaled time, so it still finishes
            // while Time.timeScale is 0.
            DOTween.To(() => widget.alpha, (a) => widget.alpha = a, alpha, duration).SetUpdate(ignoreTimeScale).SetTarget(widget);
        }
    }

    // the widgets under root tween their colour to color, keeping their alpha
    public static void TintToChildren(GameObject root, Color color, float duration)
    {
        if (!root)
        {
            return;
        }
        foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>(true))
        {
            UIWidget widget = w;
            // Each widget keeps its own alpha as read when the tint starts.
            Color to = new Color(color.r, color.g, color.b, widget.color.a);
            DOTween.To(() => widget.color, (c) => widget.color = c, to, duration);
        }
    }

    // the lowest depth under root becomes zOrder, the others keep their order above it
    public static void SetChildrenZOrder(GameObject root, int zOrder)
    {
        if (!root)
        {
            return;
        }
        UIWidget[] widgets = root.GetComponentsInChildren<UIWidget>(true);
        if (widgets.Length == 0)
        {
            return;
        }
        // Depths 3, 5 and 9 with zOrder 10 shift by 7 to 10, 12 and 16, so gaps and order stay.
        // Inactive widgets count toward the minimum.
        int min = int.MaxValue;
        foreach (UIWidget w in widgets)
            min = Mathf.Min(min, w.depth);
        foreach (UIWidget w in widgets)
            w.depth += zOrder - min;
    }

    // after delay, springs the view to its end
    public static void ScrollViewAutoScroll(UIScrollView scrollView, float speed = 5f, float delay = 0f)
    {
        if (!scrollView)
        {
            return;
        }
        // Cancels a pending auto scroll of the same view, so only the latest delay counts.
        DOTween.Kill(scrollView);
        DOTween.Sequence().AppendInterval(delay).AppendCallback(delegate { MoveScrollView(scrollView, 1f, speed); }).SetTarget(scrollView);
    }

    // springs the view to position: 0 shows the content's start (left or top), 1 its end
    public static void MoveScrollView(UIScrollView scrollView, float position = 1f, float speed = 5f)
    {
        if (!scrollView)
        {
            return;
        }
        Transform tf = scrollView.transform;
        // Corners 0 and 2 are the clip area's bottom left and top right, turned into the scroll
        // view's local space.
        Vector3[] corners = scrollView.panel.worldCorners;
        Vector3 viewMin = tf.InverseTransformPoint(corners[0]);
        Vector3 viewMax = tf.InverseTransformPoint(corners[2]);
        // How much larger the content is than the view on each axis.
        Vector3 travel = scrollView.bounds.size - (viewMax - viewMin);
        Vector3 target = tf.localPosition;
        if (scrollView.canMoveHorizontally)
            target.x += viewMin.x - (scrollView.bounds.min.x + travel.x * position);
        if (scrollView.canMoveVertically)
            target.y += viewMax.y - (scrollView.bounds.max.y - travel.y * position);
        GameUtils.SpringPanelBegin(scrollView.gameObject, target, speed);
    }

    public static void ChangeChildrenUISpriteAtlas(GameObject root, UIAtlas atlas)
    {
        if (!root)
        {
            return;
        }
        // Inactive sprites are switched too.
        foreach (UISprite sprite in root.GetComponentsInChildren<UISprite>(true))
            sprite.atlas = atlas;
    }
}
