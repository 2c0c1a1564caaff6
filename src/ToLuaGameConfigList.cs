/*
 * Serializable tween settings (name, index, time, delay, ease), plus a component holding a list of
 * them that can be looked up by name or by position.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class ToLuaGameConfig
{
    #region 属性
    public string name = string.Empty;
    public float index;
    public float tweenTime;
    public float tweenDelayTime;
    public Ease tweenEase = Ease.Linear;

    public string Name { get { return name; } set { name = value; } }
    public float Index { get { return index; } set { index = value; } }
    public float TweenTime { get { return tweenTime; } set { tweenTime = value; } }
    public float TweenDelayTime { get { return tweenDelayTime; } set { tweenDelayTime = value; } }
    public Ease TweenEase { get { return tweenEase; } set { tweenEase = value; } }
    #endregion
}
public class ToLuaGameConfigList : MonoBehaviour
{
    #region 属性
    [Header("所有的Tween的配置列表，注意名字不要一样")]
    public List<ToLuaGameConfig> m_configList = new List<ToLuaGameConfig>();
    #endregion

    #region 成员函数
    /// <summary>
    /// Returns the first entry whose name matches, so a repeated name hides later entries. Returns
    /// null when none matches.
    /// </summary>
    public ToLuaGameConfig GetFromName(string name)
    {
        foreach (ToLuaGameConfig obj in m_configList)
        {
            if (obj.Name == name)
                return obj;
        }
        return null;
    }
    /// <summary>
    /// Uses the position in the list, not the index field. Returns null outside 0 to Count-1.
    /// </summary>
    public ToLuaGameConfig GetFromIndex(int index)
    {
        if (index < m_configList.Count)
            if (index >= 0)
                return m_configList[index];
        return null;
    }
    #endregion

}
