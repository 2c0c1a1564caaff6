/*
 * Serializable tween time, ease and delay, plus a component holding an array of them read by
 * position.
 */
using UnityEngine;
using DG.Tweening;


[System.Serializable]
public class TweenConfig
{
    public float time;
    public Ease ease;
    public float delay;
}

public class TweenConfigArray : MonoBehaviour
{
    [Header("保存一个GameObject有多少tween的数组")]
    public TweenConfig[] m_configArray;

    /// <summary>
    /// Returns null when the array is unset or the index is at or past its length.
    /// </summary>
    public TweenConfig GetFromArray(int index)
    {
        if (m_configArray == null || index >= m_configArray.Length)
            return null;
        return m_configArray[index];
    }
}
