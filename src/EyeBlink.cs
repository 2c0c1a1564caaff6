/*
 * Sets up a blink on its game object: it sets a starting alpha, then passes random interval and
 * tween-duration ranges to GameShared.DoTweenVisibleAlpha2nd. A blinkClose object starts
 * transparent and passes alpha 1 then 0, while blinkOpen starts opaque and passes 0 then 1.
 */
using UnityEngine;

/// <summary>
/// 眨眼睛的类,设置参数随机时间的显示隐藏
/// </summary>
public class EyeBlink : MonoBehaviour
{
    /// <summary>
    /// 眨眼的类别
    /// </summary>
    public enum BlinkCate
    {
        //闭眼态
        blinkClose = 1,
        //睁眼态
        blinkOpen = 2
    }

    [Header("眨眼的类别")]
    [SerializeField]
    public BlinkCate blinkCate = BlinkCate.blinkClose;

    /// <summary>
    /// Each pair is passed as a NumberRange. Equal ends, as in the default tween range of 0.25 to
    /// 0.25, give a fixed duration.
    /// </summary>
    [Header("眨眼间隔[min - max]时间随机")]
    [SerializeField]
    public float m_intervalMin = 1f;
    [SerializeField]
    public float m_intervalMax = 7f;

    [Header("眨眼tween[mina - max]时间随机")]
    [SerializeField]
    public float m_tweenMin = 0.25f;
    [SerializeField]
    public float m_tweenMax = 0.25f;

    void Start()
    {
        // The object is activated first so the alpha setup and tween run on a visible object.
        gameObject.SetActive(true);
        if (blinkCate == BlinkCate.blinkClose)
        {
            GameUtils.SetAlpha(gameObject, 0f);
            GameShared.DoTweenVisibleAlpha2nd(gameObject, new GameUtils.NumberRange(m_intervalMin, m_intervalMax), new GameUtils.NumberRange(m_tweenMin, m_tweenMax), 1f, 0f, -1);
        }
        else if (blinkCate == BlinkCate.blinkOpen)
        {
            GameUtils.SetAlpha(gameObject, 1f);
            GameShared.DoTweenVisibleAlpha2nd(gameObject, new GameUtils.NumberRange(m_intervalMin, m_intervalMax), new GameUtils.NumberRange(m_tweenMin, m_tweenMax), 0f, 1f, -1);
        }
    }
}
