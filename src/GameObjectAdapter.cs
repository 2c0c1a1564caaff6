using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps states of its object by key (the widget colour, the local transform) and makes the
/// object follow a user object: a copy dragged out of a list follows the item it stands for.
/// </summary>
public class GameObjectAdapter : MonoBehaviour
{
    Dictionary<string, Color> m_colorGroups = new Dictionary<string, Color>();
    struct SavedTransform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 scale;
    }

    Dictionary<string, SavedTransform> m_transforms = new Dictionary<string, SavedTransform>();
    bool m_followDefault = false;

    public bool m_followUserObject = false;

    public Color DefaultColorGroup
    {
        get
        {
            Color color;
            return m_colorGroups.TryGetValue("DefaultColorGroup", out color) ? color : Color.white;
        }
    }

    public GameObject DefaultUserObject { get; set; }

    public string DefaultUserObjectInfo { get; set; }

    public void SaveColorGroup(string key)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget)
        {
            m_colorGroups[key] = widget.color;
        }
    }

    public void SaveCurrentTransform(string key)
    {
        SavedTransform saved;
        saved.position = transform.localPosition;
        saved.rotation = transform.localRotation;
        saved.scale = transform.localScale;
        m_transforms[key] = saved;
    }

    // target: the object that takes the saved transform, this object when null
    public void RestoreSaveTransform(GameObject target, string key)
    {
        SavedTransform saved;
        if (!m_transforms.TryGetValue(key, out saved))
        {
            return;
        }
        Transform tf = target ? target.transform : transform;
        tf.localPosition = saved.position;
        tf.localRotation = saved.rotation;
        tf.localScale = saved.scale;
    }

    public void SetFollowDefaultKey()
    {
        m_followDefault = true;
    }

    void LateUpdate()
    {
        GameObject userObject = DefaultUserObject;
        if (!m_followUserObject || !m_followDefault || !userObject)
        {
            return;
        }
        transform.position = userObject.transform.position;
        transform.rotation = userObject.transform.rotation;
        transform.localScale = userObject.transform.localScale;
    }
}
