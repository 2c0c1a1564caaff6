/*
 * Remembers a GameObject's local position, world rotation and local scale, plus the UIWidget
 * depths of it and all its descendants, captured in Awake. It puts them back on request. Restores
 * are either instant or run as a DOTween sequence targeted at the GameObject, so killing tweens by
 * that target stops them. Subclasses hook in through SuperAwake and SuperStart.
 */
using System.Collections.Generic;
using UnityEngine;

using DG.Tweening;
public class TransformUtil : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// Returned by GetSavedDepth when no depth is stored for an object.
    /// </summary>
    public static readonly int s_depthErr = -98765;
    public delegate void EventRestoreTransformFinish();
    protected Vector3 m_savedPostion;
    protected Quaternion m_savedRotation;
    protected Vector3 m_savedScale;
    /// <summary>
    /// Keyed by each GameObject saved; entries are overwritten but never removed.
    /// </summary>
    Dictionary<GameObject, int> m_savedDepths = new Dictionary<GameObject, int>();

    public Vector3 SavedPostion { get { return m_savedPostion; } set { m_savedPostion = value; } }
    public Quaternion SavedRotation { get { return m_savedRotation; } set { m_savedRotation = value; } }
    public Vector3 SavedScale { get { return m_savedScale; } set { m_savedScale = value; } }
    #endregion


    #region MonoBehaviour
    /// <summary>
    /// Saving happens before SuperAwake, so subclasses see the snapshot already taken.
    /// </summary>
    protected void Awake()
    {
        SaveTransform();
        SuperAwake();
    }
    protected virtual void SuperAwake()
    {
    }
    protected void Start()
    {
        SuperStart();
    }

    protected virtual void SuperStart()
    {
    }
    #endregion

    #region 成员函数
    //Save
    public virtual void SaveTransform()
    {
        SavePosition();
        SaveRotation();
        SaveScale();
        SaveDepth(gameObject);
    }
    /// <summary>
    /// The weights 1, 3 and 5 give each combination a distinct sum. For example, position and scale
    /// differing gives 6, rotation alone gives 3, all three gives 9 and none gives 0. Rotation is
    /// compared in world space, as it was saved.
    /// </summary>
    public virtual int IsTransformDifferent2Saved()
    {
        int _difResult = 0;
        if (transform.localPosition != m_savedPostion)
            _difResult += 1;
        if (transform.rotation != m_savedRotation)
            _difResult += 3;
        if (transform.localScale != m_savedScale)
            _difResult += 5;
        return _difResult;
    }
    /// <summary>
    /// With t above zero the sequence moves, then scales, then rotates, each over t, so it takes 3t
    /// and call runs on completion. Otherwise the values are set at once and call runs immediately.
    /// Depths are restored at once in both cases. doKill first stops tweens targeted at this
    /// GameObject and leaves them where they are.
    /// </summary>
    public virtual void RestoreSavedTransform(float t = 0, bool depth = true, bool doKill = true, EventRestoreTransformFinish call = null)
    {
        if (doKill)
            DOTween.Kill(gameObject, false);
        if (t <= 0)
        {
            RestoreSavedPosistion();
            RestoreSavedRotation();
            RestoreSavedScale();
        }
        else
        {
            Sequence _seq = DOTween.Sequence().SetTarget(gameObject);
            _seq.Append(transform.DOLocalMove(m_savedPostion, t, false));
            _seq.Append(transform.DOScale(m_savedScale, t));
            _seq.Append(transform.DORotateQuaternion(m_savedRotation, t));
            _seq.OnComplete(() => { if (call != null) call(); });
        }
        if (depth)
            RestoreSavedDepth(gameObject);
        if (t <= 0 && call != null)
            call();
    }

    #region 保存和回复Position,Roation,Scale的单项函数
    /// <summary>
    /// The overloads that take a value store it without reading the transform.
    /// </summary>
    public virtual void SavePosition()
    {
        m_savedPostion = transform.localPosition;
    }
    public virtual void SavePosition(Vector3 position)
    {
        m_savedPostion = position;
    }
    public virtual void RestoreSavedPosistion()
    {
        transform.localPosition = m_savedPostion;
    }
    public virtual void SaveRotation()
    {
        m_savedRotation = transform.rotation;
    }
    public virtual void SaveRotation(Quaternion rotation)
    {
        m_savedRotation = rotation;
    }
    public virtual void RestoreSavedRotation()
    {
        transform.rotation = m_savedRotation;
    }
    public virtual void SaveScale()
    {
        m_savedScale = transform.localScale;
    }
    public virtual void SaveScale(Vector3 scale)
    {
        m_savedScale = scale;
    }
    public virtual void RestoreSavedScale()
    {
        transform.localScale = m_savedScale;
    }
    #endregion
    #region 保存回复Depth的函数
    /// <summary>
    /// Walks the whole hierarchy under go, storing the depth of each object that has a UIWidget.
    /// </summary>
    public void SaveDepth(GameObject go)
    {
        UIWidget wg = go.GetComponent<UIWidget>();
        if (wg != null)
            m_savedDepths[go] = wg.depth;
        for (int i = 0; i < go.transform.childCount; i++)
            SaveDepth(go.transform.GetChild(i).gameObject);
    }
    /// <summary>
    /// Only objects that both hold a UIWidget and are present in the saved map are changed;
    /// children added since saving are left alone.
    /// </summary>
    public void RestoreSavedDepth(GameObject go)
    {
        UIWidget wg = go.GetComponent<UIWidget>();
        if (wg != null && m_savedDepths.ContainsKey(go))
            wg.depth = m_savedDepths[go];
        for (int i = 0; i < go.transform.childCount; i++)
            RestoreSavedDepth(go.transform.GetChild(i).gameObject);
    }
    public int GetSavedDepth(GameObject obj)
    {
        if (obj && m_savedDepths.ContainsKey(obj))
            return m_savedDepths[obj];
        return s_depthErr;
    }
    /// <summary>
    /// Captures the current depth of this one object only, without visiting its children.
    /// </summary>
    public void SetSavedDepth(GameObject obj)
    {
        if (obj)
        {
            UIWidget wg = obj.GetComponent<UIWidget>();
            if (wg)
                m_savedDepths[obj] = wg.depth;
        }
    }
    public void SetSavedDepth(GameObject obj, int depth)
    {
        if (obj)
            m_savedDepths[obj] = depth;
    }
    #endregion
    #region 和动画一起用的函数
    /// <summary>
    /// Scales over t1 to the saved scale combined with scaleFromSave1 through
    /// GameUtils.VectorMulVector1st, then over t2 to the saved scale combined with scaleFromSave2.
    /// With stopAll, existing tweens on the GameObject are killed first.
    /// </summary>
    public void ScaleAnimationFromSave(Vector3 scaleFromSave1, Vector3 scaleFromSave2, float t1, float t2, bool stopAll = true)
    {
        if (stopAll)
            DOTween.Kill(gameObject, false);
        Sequence _seq = DOTween.Sequence().SetTarget(gameObject);
        _seq.Append(transform.DOScale(GameUtils.VectorMulVector1st(m_savedScale, scaleFromSave1), t1));
        _seq.Append(transform.DOScale(GameUtils.VectorMulVector1st(m_savedScale, scaleFromSave2), t2));
    }
    #endregion
    #endregion
}
