/*
 * Turns NGUI's press, drag and click messages on this object into C# events for one touch at a
 * time. It keeps that touch's begin, last, per-step and total positions in pixels, and the Ngui*
 * properties convert them to NGUI units when read. A press records the touch id, drags and the
 * release count only from that id, and the release clears it. Two clicks closer than
 * s_doubleTouchTime raise OnDoubleTouch instead of a second OnSingleClick.
 */
using UnityEngine;

/// <summary>
/// Receives NGUI's touch messages on its object and raises them as events with the touch
/// positions in pixels and in NGUI units. FollowTouchControl takes it as a touch sender.
/// </summary>
public class NGUIEventDelegate : MonoBehaviour
{
    public delegate void EventParams(NGUIEventDelegate sender);
    public event EventParams OnTouchBegin;
    public event EventParams OnTouchEnd;
    public event EventParams OnMoving;
    public event EventParams OnDoubleTouch;
    public event EventParams OnSingleClick;

    public static readonly float s_doubleTouchTime = 0.25f;

    /// <summary>
    /// int.MinValue means no touch is held. While one is held, presses from other fingers are
    /// ignored rather than taking over the tracking.
    /// </summary>
    protected int mTouchID = int.MinValue;
    /// <summary>
    /// float.MinValue makes the gap to the first click huge, so the first click is always a single
    /// click.
    /// </summary>
    protected float mLastClickTime = float.MinValue;

    public Vector2 PixelTouchBeginPos { get; set; }
    public Vector2 PixelLastTouchPos { get; set; }
    public Vector2 PixelOffsetPos { get; set; }
    public Vector2 PixelTotalOffsetPos { get; set; }

    /// <summary>
    /// Converted on each read with the current Screen.height, so the values follow a resolution
    /// change.
    /// </summary>
    public Vector2 NguiTouchBeginPos { get { return Pixel2Ngui(PixelTouchBeginPos); } }
    public Vector2 NguiLastTouchPos { get { return Pixel2Ngui(PixelLastTouchPos); } }
    public Vector2 NguiOffsetPos { get { return Pixel2Ngui(PixelOffsetPos); } }
    public Vector2 NguiTotalOffsetPos { get { return Pixel2Ngui(PixelTotalOffsetPos); } }

    static Vector2 Pixel2Ngui(Vector2 pixel)
    {
        return new Vector2(WJUtils.Pixel2Ngui(pixel.x), WJUtils.Pixel2Ngui(pixel.y));
    }

    void OnPress(bool isPressed)
    {
        if (enabled == false)
        {
            // Dropping the focus makes NGUI stop routing this touch to the object, so no further
            // drag or release reaches it.
            RemoveEventFocus();
            return;
        }
        if (isPressed)
        {
            if (mTouchID != int.MinValue)
            {
                return;
            }
            mTouchID = UICamera.currentTouchID;
            PixelTouchBeginPos = UICamera.currentTouch.pos;
            PixelLastTouchPos = PixelTouchBeginPos;
            PixelOffsetPos = Vector2.zero;
            PixelTotalOffsetPos = Vector2.zero;
            if (OnTouchBegin != null)
                OnTouchBegin(this);
        }
        else if (mTouchID == UICamera.currentTouchID)
        {
            // The release point goes through MoveTo before OnTouchEnd, so handlers see the final
            // offsets.
            MoveTo(UICamera.currentTouch.pos);
            mTouchID = int.MinValue;
            if (OnTouchEnd != null)
                OnTouchEnd(this);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (mTouchID != UICamera.currentTouchID)
        {
            return;
        }
        MoveTo(UICamera.currentTouch.pos);
        if (OnMoving != null)
            OnMoving(this);
    }

    void OnClick()
    {
        if (enabled == false)
        {
            return;
        }
        // Unscaled time keeps a pause from changing the gap. With clicks at 1.00 s and 1.20 s,
        // 0.20 < 0.25 gives a double touch; the reset below then makes a third click at 1.40 s a
        // single click again.
        if (Time.unscaledTime - mLastClickTime < s_doubleTouchTime)
        {
            mLastClickTime = float.MinValue;
            if (OnDoubleTouch != null)
                OnDoubleTouch(this);
        }
        else
        {
            mLastClickTime = Time.unscaledTime;
            if (OnSingleClick != null)
                OnSingleClick(this);
        }
    }

    void MoveTo(Vector2 pos)
    {
        // Begin (100,200), last (110,200) and new (130,205) give a step offset of (20,5) and a
        // total offset of (30,5).
        PixelOffsetPos = pos - PixelLastTouchPos;
        PixelLastTouchPos = pos;
        PixelTotalOffsetPos = pos - PixelTouchBeginPos;
    }

    public void RemoveEventFocus()
    {
        // Inside an NGUI event the current touch is used. Outside one, the held id is looked up,
        // and passing false means no touch is created.
        UICamera.MouseOrTouch touch = UICamera.currentTouch;
        if (touch == null && mTouchID != int.MinValue)
        {
            touch = UICamera.GetTouch(mTouchID, false);
        }
        if (touch != null)
        {
            // Clearing these detaches NGUI's touch from the object it pressed and dragged.
            touch.dragStarted = false;
            touch.pressed = null;
            touch.dragged = null;
            touch.current = null;
        }
        mTouchID = int.MinValue;
    }
}
