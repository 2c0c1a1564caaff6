/*
 * Shakes a GameObject endlessly around the local position and rotation it had in Awake. StartTween
 * builds up to three independent sequences, for local X, local Y and Z rotation. Each goes to the
 * start value plus range.x, then to the start value plus range.y, and loops without end. All
 * sequences target the GameObject, so StopAllTween ends them, though the transform stays wherever
 * it was stopped.
 */
using DG.Tweening;
using UnityEngine;

public class Tween01 : MonoBehaviour
{
    [Header("主要用于Go在一定范围内规则的抖动")]

    [Header("移动X的范围--------------->")]
    public Vector2 m_XRange = new Vector2(1.5f, 0.0f);
    [Header("移动X的时间")]
    public float m_XTime = 0.1f;
    [Header("移动X的Ease")]
    public Ease m_XEase = Ease.InOutSine;
    [Header("是否开启移动X")]
    public bool m_XMoveOpen = true;

    [Header("移动Y的范围--------------->")]
    public Vector2 m_YRange = new Vector2(0.5f, 0.0f);
    [Header("移动X的时间")]
    public float m_YTime = 0.1f;
    [Header("移动X的Ease")]
    public Ease m_YEase = Ease.InOutSine;
    [Header("是否开启移动Y")]
    public bool m_YMoveOpen = true;

    [Header("旋转Z的范围--------------->")]
    public Vector2 m_ZRange = new Vector2(0.5f, 0.0f);
    [Header("旋转Z的时间")]
    public float m_ZTime = 0.1f;
    [Header("旋转Z的Ease")]
    public Ease m_ZEase = Ease.InOutSine;
    [Header("是否开启旋转Z")]
    public bool m_ZRotationOpen = true;

    /// <summary>
    /// Captured in SuperAwake; StartTween always measures from these, not from the current
    /// transform.
    /// </summary>
    public Vector3 m_OldPostion = Vector3.zero;
    public Vector3 m_OldEulerAngles = Vector3.zero;

    #region MonoBehaviour
    void Awake()
    {
        SuperAwake();
    }

    protected virtual void SuperAwake()
    {
        m_OldPostion = transform.localPosition;
        m_OldEulerAngles = transform.localEulerAngles;
    }
    void Start()
    {
        SuperStart();
    }


    protected virtual void SuperStart()
    {
        StartTween();
    }
    #endregion
    public void StartTween()
    {
        if (m_XMoveOpen)
        {
            // With an old x of 2 and the default range (1.5, 0), X goes to 3.5 in 0.1 seconds,
            // then back to 2, and repeats.
            float _x1 = m_OldPostion.x + m_XRange.x;
            float _x2 = m_OldPostion.x + m_XRange.y;

            var _tween1 = transform.DOLocalMoveX(_x1, m_XTime, false).SetEase(m_XEase);
            var _tween2 = transform.DOLocalMoveX(_x2, m_XTime, false).SetEase(m_XEase);

            Sequence _seq = DOTween.Sequence();
            _seq.Append(_tween1);
            _seq.Append(_tween2);
            // -1 loops forever, each loop restarting the two-step sequence.
            _seq.SetLoops(-1);
            _seq.SetTarget(gameObject);
        }

        if (m_YMoveOpen)
        {
            float _y1 = m_OldPostion.y + m_YRange.x;
            float _y2 = m_OldPostion.y + m_YRange.y;

            Sequence _seq = DOTween.Sequence();
            _seq.Append(transform.DOLocalMoveY(_y1, m_YTime, false).SetEase(m_YEase));
            _seq.Append(transform.DOLocalMoveY(_y2, m_YTime, false).SetEase(m_YEase));
            _seq.SetLoops(-1);
            _seq.SetTarget(gameObject);
        }

        if (m_ZRotationOpen)
        {
            // Only the Z Euler angle moves; the old X and Y angles are kept.
            Vector3 _start = m_OldEulerAngles + new Vector3(0, 0, m_ZRange.x);
            Vector3 _end = m_OldEulerAngles + new Vector3(0, 0, m_ZRange.y);

            Sequence _seq = DOTween.Sequence();
            _seq.Append(transform.DOLocalRotate(_start, m_ZTime).SetEase(m_ZEase));
            _seq.Append(transform.DOLocalRotate(_end, m_ZTime).SetEase(m_ZEase));
            _seq.SetLoops(-1);
            _seq.SetTarget(gameObject);
        }

    }

    public void StopAllTween()
    {
        DOTween.Kill(gameObject, false);
    }

}
