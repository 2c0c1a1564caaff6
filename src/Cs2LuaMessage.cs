/*
 * Exposes hooks as events for cost checks, resource paths and scroll item templates. Each
 * protected virtual Super method forwards to its event and returns a default, false or null, when
 * nobody has subscribed, so subclasses can call or override them without checking for handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Cs2LuaMessage : MonoBehaviour {
    public delegate bool EventGameCost(Cs2LuaMessage sender, string key);
    public delegate string EventGetResourcePath(Cs2LuaMessage sender);
    public delegate string EventGetScrollItemTemplate(Cs2LuaMessage sender, string key);

    public event EventGetScrollItemTemplate OnGetScrollItemTemplate;
    protected virtual string SuperGetScrollItemTemplate(string key)
    {
        if (OnGetScrollItemTemplate != null)
        {
            return OnGetScrollItemTemplate(this, key);
        }
        return null;
    }

    public event EventGameCost OnCanGameCost;
    public event EventGameCost OnGameCost;
    public event EventGameCost OnIsGameCost;

    /// <summary>
    /// With several subscribers to a cost event, only the last handler's return value is passed
    /// back.
    /// </summary>
    protected virtual bool SuperCanGameCost(string key)
    {
        if (OnCanGameCost != null)
        {
            return OnCanGameCost(this, key);
        }
        return false;
    }
    protected virtual bool SuperGameCost(string key)
    {
        if (OnGameCost != null)
        {
            return OnGameCost(this, key);
        }
        return false;
    }
    protected virtual bool SuperIsGameCost(string key)
    {
        if (OnIsGameCost != null)
        {
            return OnIsGameCost(this, key);
        }
        return false;
    }

    public event EventGetResourcePath OnGetResourcePath;
    protected virtual string SuperGetResourcePath()
    {
        if (OnGetResourcePath != null)
        {
            return OnGetResourcePath(this);
        }
        return null;
    }
}
