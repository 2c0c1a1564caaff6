/*
 * Fans touches out to a list of FollowTouch objects. Follow reads NGUI's current touch, converts
 * its screen position to a world point with UICamera.mainCamera, and passes it with the touch
 * phase to every follower that is active in the hierarchy. The list is kept free of stale entries
 * in two ways: destroyed objects are pruned on each call, and a BeforeDestroy handler is
 * subscribed for each follower in Start and in AddGameObject2Array.
 */
using System.Collections.Generic;

using UnityEngine;

public class FollowTouchControl : MonoBehaviour
{
    /// <summary>
    /// Gates forwarding in Follow only; RemoveMissing still runs while it is false.
    /// </summary>
    private bool open = true;
    public bool Open
    {
        get
        {
            return open;
        }
        set
        {
            open = value;
        }
    }

    public List<GameObject> m_followArray;

    void Start()
    {
        if (m_followArray != null)
        {
            // Walks backwards so that removing an entry without a FollowTouch does not skip the
            // next one.
            for (int i = m_followArray.Count - 1; i >= 0; i--)
            {
                FollowTouch follow = m_followArray[i] != null ? m_followArray[i].GetComponent<FollowTouch>() : null;
                if (follow == null)
                {
                    m_followArray.Remove(m_followArray[i]);
                }
                else
                {
                    follow.BeforeDestroy += new FollowTouch.EventBeforeDestroy(BeforeFollowDestroy);
                }
            }
        }
    }

    /// <summary>
    /// Does not unsubscribe the handlers, so a follower destroyed later still calls
    /// BeforeFollowDestroy, which then finds nothing to remove.
    /// </summary>
    public void ClearArray()
    {
        m_followArray.Clear();
    }
    public void AddGameObject2Array(GameObject go)
    {
        if(go != null)
        {
            FollowTouch follow = go.GetComponent<FollowTouch>();
            if(follow != null)
            {
                if (m_followArray == null)
                {
                    m_followArray = new List<GameObject>();
                }
                // A GameObject added twice is kept and subscribed twice; BeforeFollowDestroy
                // removes every copy.
                m_followArray.Add(go);
                follow.BeforeDestroy += new FollowTouch.EventBeforeDestroy(BeforeFollowDestroy);
            }
        }
    }

    public void Follow(UnityEngine.Object sender, FollowTouch.TouchType t)
    {
        // Unity reports destroyed objects as null, so this drops them even when no BeforeDestroy
        // handler ran.
        RemoveMissing();

        if (m_followArray == null || Open == false)
        {
            return;
        }

        UICamera.MouseOrTouch mt = UICamera.currentTouch;
        if (mt == null)
        {
            return;
        }

        //NGUI drag游戏对象一定要挂载了 相关的脚本 NGUIEventDelegate
        DragObject dragObj = sender as DragObject;
        if (dragObj != null)
        {
            // A drag sender forwards only when its TouchID is not int.MinValue and equals the
            // touch NGUI is handling now, so other touches are ignored.
            if (dragObj.TouchID != int.MinValue && dragObj.TouchID == UICamera.currentTouchID)
            {
                foreach (GameObject go in m_followArray)
                {
                    if (go == null)
                    {
                        continue;
                    }
                    FollowTouch follow = go.GetComponent<FollowTouch>();
                    if (follow != null)
                    {
                        if (follow.gameObject.activeSelf && follow.gameObject.activeInHierarchy)
                        {
                            Vector3 pos = UICamera.mainCamera.ScreenToWorldPoint(mt.pos);
                            follow.DoTouch(pos, t);
                        }
                    }
                }
            }
        }

        // Event delegates and buttons forward every touch without an ID check.
        NGUIEventDelegate eventDelegate = sender as NGUIEventDelegate;
        if (eventDelegate != null)
        {
            foreach (GameObject go in m_followArray)
            {
                if (go == null)
                {
                    continue;
                }
                FollowTouch follow = go.GetComponent<FollowTouch>();
                if (follow != null)
                {
                    if (follow.gameObject.activeSelf && follow.gameObject.activeInHierarchy)
                    {
                        Vector3 pos = UICamera.mainCamera.ScreenToWorldPoint(mt.pos);
                        follow.DoTouch(pos, t);
                    }
                }
            }
        }


        UIButton btn = sender as UIButton;
        if (btn != null)
        {
            foreach (GameObject go in m_followArray)
            {
                if (go == null)
                {
                    continue;
                }
                FollowTouch follow = go.GetComponent<FollowTouch>();
                if(follow != null)
                {
                    if (follow.gameObject.activeSelf && follow.gameObject.activeInHierarchy)
                    {
                        Vector3 pos = UICamera.mainCamera.ScreenToWorldPoint(mt.pos);
                        follow.DoTouch(pos, t);
                    }
                }
            }
        }
    }

    public void FollowGameObject(GameObject sender, FollowTouch.TouchType t)
    {
        if(sender == null)
        {
            return;
        }
        // Components are checked in this order and the touch is forwarded once, through the first
        // one found, so an object with both a DragObject and a UIButton is handled as a drag.
        DragObject drag = sender.GetComponent<DragObject>();
        if (drag != null)
        {
            Follow(drag, t);
            return;
        }

        NGUIEventDelegate eventDelegate = sender.GetComponent<NGUIEventDelegate>();
        if (eventDelegate != null)
        {
            Follow(eventDelegate, t);
            return;
        }

        UIButton btn = sender.GetComponent<UIButton>();
        if (btn != null)
        {
            Follow(btn, t);
            return;
        }
    }

    public void RemoveMissing()
    {
        if (m_followArray == null)
        {
            return;
        }
        // The backward loop keeps removals from shifting entries not yet visited.
        for (int i = m_followArray.Count - 1; i >= 0; i--)
        {
            if (m_followArray[i] == null)
            {
                m_followArray.Remove(m_followArray[i]);
            }
        }
    }

    /// <summary>
    /// Removes every entry that points at the dying follower's GameObject, duplicates included.
    /// </summary>
    public void BeforeFollowDestroy(FollowTouch ft)
    {
        if (m_followArray == null)
        {
            return;
        }
        if (ft != null)
        {
            for (int i = m_followArray.Count - 1; i >= 0; i--)
            {
                if (m_followArray[i] == ft.gameObject)
                {
                    m_followArray.Remove(m_followArray[i]);
                }
            }
        }
    }
}
