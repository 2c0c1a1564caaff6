/*
 * Slides a widget off one edge of the screen and back with DOTween. Awake records the local
 * position as OldPos. GetOutScreenPoint works out an off-screen point from the screen corners that
 * GameUtils gives and from a length taken from the size. SetOutScreenAndMoveIn jumps to that point
 * and tweens back to OldPos, while MoveOut tweens from the current position to the point. Both
 * first kill running tweens on the transform, so only one move runs at a time, and the optional
 * callback receives the adapter once the tween completes.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Moves its object just off the screen at Anchor and back to OldPos with DOTween.
/// </summary>
public class MoveInOutScreenAdapter : MonoBehaviour
{
    public delegate void MoveFinish(MoveInOutScreenAdapter sender);

    // where the size that must leave the screen comes from
    public enum SizeType
    {
        Custom,     // Size
        Widget,     // the UIWidget of SizeObject (of this object when none)
    }

    [SerializeField] protected AnchorType m_anchor = AnchorType.Bottom;
    [SerializeField] protected float m_inDelay = 0f;
    [SerializeField] protected float m_inTime = 0.5f;
    [SerializeField] protected Ease m_inEase = Ease.OutBack;
    [SerializeField] protected float m_outDelay = 0f;
    [SerializeField] protected float m_outTime = 0.5f;
    [SerializeField] protected Ease m_outEase = Ease.InBack;
    [SerializeField] protected GameObject m_sizeObject = null;
    [SerializeField] protected SizeType m_type = SizeType.Widget;
    [SerializeField] protected Vector2 m_size = Vector2.zero;
    [SerializeField] protected Vector2 m_sizeScale = Vector2.one;
    /// <summary>
    /// The home position that moves in return to. It is taken in Awake, and ResetOldPos takes it
    /// again after the layout changes.
    /// </summary>
    protected Vector3 m_oldPos = Vector3.zero;

    public Vector3 OldPos { get { return m_oldPos; } set { m_oldPos = value; } }
    public AnchorType Anchor { get { return m_anchor; } set { m_anchor = value; } }
    public float InDelay { get { return m_inDelay; } set { m_inDelay = value; } }
    public float InTime { get { return m_inTime; } set { m_inTime = value; } }
    public Ease InEase { get { return m_inEase; } set { m_inEase = value; } }
    public float OutDelay { get { return m_outDelay; } set { m_outDelay = value; } }
    public float OutTime { get { return m_outTime; } set { m_outTime = value; } }
    public Ease OutEase { get { return m_outEase; } set { m_outEase = value; } }
    public GameObject SizeObject { get { return m_sizeObject; } set { m_sizeObject = value; } }
    public SizeType Type { get { return m_type; } set { m_type = value; } }
    public Vector2 Size { get { return m_size; } set { m_size = value; } }
    public Vector2 SizeScale { get { return m_sizeScale; } set { m_sizeScale = value; } }

    void Awake()
    {
        ResetOldPos();
    }

    public void ResetOldPos()
    {
        m_oldPos = transform.localPosition;
    }

    // The point off the screen edge Anchor, keeping OldPos on the other axis (OldPos itself for
    // Center). is2D: the screen is seen by the NGUI camera, else by the main camera.
    public Vector3 GetOutScreenPoint(bool is2D = true)
    {
        Vector2 size = m_size;
        UIWidget widget = (m_sizeObject ? m_sizeObject : gameObject).GetComponent<UIWidget>();
        if (m_type == SizeType.Widget && widget)
        {
            size = new Vector2(widget.width, widget.height);
        }
        // The length is the diagonal of the scaled size, so the object clears the edge whatever
        // its pivot; a 300 by 400 size at scale 1 gives 500.
        float length = new Vector2(size.x * m_sizeScale.x, size.y * m_sizeScale.y).magnitude;

        Vector3 bottomLeft = GameUtils.GetBottomLeft(gameObject, is2D);
        Vector3 topRight = GameUtils.GetTopRight(gameObject, is2D);
        Vector3 point = m_oldPos;
        // Corner anchors change both axes and Center matches none of these tests. For BottomLeft,
        // with a bottom-left corner at (-640, -360) and a length of 500, the point is (-1140,
        // -860).
        if (m_anchor == AnchorType.Bottom || m_anchor == AnchorType.BottomLeft || m_anchor == AnchorType.BottomRight)
            point.y = bottomLeft.y - length;
        if (m_anchor == AnchorType.Top || m_anchor == AnchorType.TopLeft || m_anchor == AnchorType.TopRight)
            point.y = topRight.y + length;
        if (m_anchor == AnchorType.Left || m_anchor == AnchorType.TopLeft || m_anchor == AnchorType.BottomLeft)
            point.x = bottomLeft.x - length;
        if (m_anchor == AnchorType.Right || m_anchor == AnchorType.TopRight || m_anchor == AnchorType.BottomRight)
            point.x = topRight.x + length;
        return point;
    }

    public void SetOutScreen(bool is2D = true)
    {
        // DOKill(false) stops running tweens without completing them, so their completion
        // callbacks do not fire.
        transform.DOKill(false);
        transform.localPosition = GetOutScreenPoint(is2D);
    }

    public void SetOutScreenAndMoveIn(MoveFinish cb = null, bool is2D = true)
    {
        SetOutScreen(is2D);
        // The move in uses the in delay, time and ease, and the move out uses the out ones.
        MoveTo(m_oldPos, m_inDelay, m_inTime, m_inEase, cb);
    }

    public void MoveOut(MoveFinish cb = null, bool is2D = true)
    {
        // There is no jump first; the tween starts wherever the object is, for example part way
        // through a move in.
        transform.DOKill(false);
        MoveTo(GetOutScreenPoint(is2D), m_outDelay, m_outTime, m_outEase, cb);
    }

    void MoveTo(Vector3 to, float delay, float time, Ease ease, MoveFinish cb)
    {
        // The delay comes before the tween's time. The callback runs only when the tween
        // completes, not when it is killed.
        transform.DOLocalMove(to, time).SetDelay(delay).SetEase(ease).OnComplete(delegate
        {
            if (cb != null)
                cb(this);
        });
    }
}
