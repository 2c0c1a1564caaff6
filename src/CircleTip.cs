/*
 * Shows a hint animation on a repeating timer. Awake remembers the object's scale and position,
 * hides it by zeroing its scale, and adds an event at the end of the clip that calls AniFinish.
 * Update counts time only while the clip is idle and calls Play once m_interval seconds have
 * passed. Play restores the scale, can move the object onto a randomly chosen tips object, and
 * starts the clip; AniFinish hides the object again, optionally restores its position, and raises
 * OnPlayFinish.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

using DG.Tweening;


public class CircleTip : MonoBehaviour {
    public event EventPlayFinish OnPlayFinish;

    [Header("是否开启循环")]
    public bool m_updateOpen = true;
    [Header("间隔几秒提示")]
    public float m_interval = 3.0f;
    [Header("动画")]
    public Animation m_animation = null;
    [Header("动画名字")]
    public string m_aniName = "CircleTip";

    [Header("动画启动的位置组")]
    public List<GameObject> m_fromList = new List<GameObject>();

    public enum GrounpType
    {
        Single,//用一个动画移动到多重组的位置播放动画
        SequeneGroup,//按动画顺序一一匹配，这里的动画集合个数一定要和m_fromList集合个数一致
        RandomGroup,//动画集合随机取其中一个动画移动播放
    }

    [Serializable]
    public class MoveToGameObject
    {
        public GameObject go;
        public string clipName = string.Empty;
        public float time = 0.3f;
        public Ease ease = Ease.InOutSine;
    }

    [Header("移动组")]
    public List<MoveToGameObject> m_moveList = new List<MoveToGameObject>();

    [Header("是否被提示对象控制")]
    public bool m_useTipsObject = false;
    [Header("如果被移动对象控制,是否移动到被控制的对象上再播放动画(仅仅限制再single类型)")]
    public bool m_moveToTipsObjectPlay = false;

    /// <summary>
    /// Candidate objects that Play may move onto; CanPlay and RemoveTipsObject also read this list.
    /// </summary>
    public List<GameObject> m_tipsObjectList = new List<GameObject>();

    public void PlayAnimation(string name)
    {
        if (String.IsNullOrEmpty(name))
        {
            return;
        }
        if (m_animation)
        {
            m_animation.Play(name);
        }
    }

    /// <summary>
    /// Seconds accumulated while the clip is idle; reset on each replay and by Stop.
    /// </summary>
    protected float m_time = 0f;

    [Header("如果是移动的提示,是否在开始播放的时候移动到初始位置")]
    public bool m_autoMoveSavePosition = true;

    


    protected Vector3 m_position = Vector3.zero;
    protected Vector3 m_scale = Vector3.one;

    private void Awake()
    {
        SuperAwake();
    }
    protected void SuperAwake()
    {
        // Returns false when the clip is missing. If an identical event already exists it adds
        // nothing, so repeated calls don't stack events; otherwise it adds one at the clip's end
        // that passes the clip name to the handler.
        System.Func<string, string, bool> AddEvent = (string strClip, string funName) =>
        {
            AnimationClip clip = m_animation.GetClip(strClip);
            if (!clip)
            {
                return false;
            }
            if (Array.Exists(clip.events, e => e.functionName == funName && e.stringParameter == strClip)) return true;
            AnimationEvent aniEvent = new AnimationEvent();
            aniEvent.functionName = funName;
            aniEvent.time = clip.length;
            aniEvent.stringParameter = strClip;
            clip.AddEvent(aniEvent);
            return true;
        };

        // Replaces any Animation assigned in the inspector with the one on this GameObject.
        m_animation = gameObject.GetComponent<Animation>();
        AddEvent(m_aniName, "AniFinish");
        // These saved values are what Play and AniFinish restore from, so they must be captured
        // before the scale is zeroed.
        m_scale = transform.localScale;
        m_position = transform.localPosition;
        transform.localScale = Vector3.zero;
        if (m_updateOpen)
        {
            // Without a clip name there is nothing to play, so the loop is switched off.
            if (string.IsNullOrEmpty(m_aniName))
            {
                m_updateOpen = false;
                m_animation.Stop();
            }
            else
            {
                m_updateOpen = true;
            }
        }
    }

    void Start() {
        SuperStart();
    }

    protected void SuperStart()
    {
        
    }

    /// <summary>
    /// Turns the timed loop on or off; playOnce also triggers one Play at once, which still does
    /// nothing if the clip is already playing.
    /// </summary>
    public void ActiveUpdate(bool b, bool playOnce = false)
    {
        m_updateOpen = b;
        if (playOnce)
        {
            Play();
        }
    }

	// Update is called once per frame
	protected void Update () {
        if (m_updateOpen && m_animation)
        {
            if (!m_animation.isPlaying)
            {
                // Because time only advances while idle, the interval runs from the end of the
                // last play: with an interval of 3 and a 1-second clip, a new play starts about
                // every 4 seconds.
                m_time += Time.deltaTime;
                if (m_time >= m_interval)
                {
                    m_time = 0;
                    Play();
                }
            }
        }
    }

    public void Play()
    {
        if (m_animation)
        {
            if (!m_animation.isPlaying)
            {
                transform.localScale = m_scale;

                // Moving applies only when m_moveToTipsObjectPlay is set and the list is
                // non-empty; the index comes from WJUtils.RandomInt over the list count.
                if (m_tipsObjectList != null && m_tipsObjectList.Count > 0 && m_moveToTipsObjectPlay)
                {
                    int idx = WJUtils.RandomInt(m_tipsObjectList.Count);
                    GameObject go = m_tipsObjectList[idx];
                    if (go)
                    {
                        transform.localPosition = GameUtils.World2Location(gameObject, go.transform.position, false);
                    }
                }

                PlayAnimation(m_aniName);
            }
        }
    }

    public bool CanPlay()
    {
        // Always true unless the tip is controlled by tips objects; in that case, at least one
        // entry is required.
        if (!m_useTipsObject)
        {
            return true;
        }
        else
        {
            if (m_tipsObjectList == null)
            {
                return false;
            }
            return m_tipsObjectList.Count > 0;
        }
    }

    public delegate void EventPlayFinish(CircleTip sender, string clipName);
    /// <summary>
    /// Called by the animation event added in SuperAwake, with that clip's name.
    /// </summary>
    public void AniFinish(string clipName)
    {
        if (m_autoMoveSavePosition)
        {
            transform.localPosition = m_position;
        }  
        transform.localScale = Vector3.zero;
        m_animation.Stop();

        if (OnPlayFinish != null)
        {
            OnPlayFinish(this, clipName);
        }
    }

    /// <summary>
    /// Kills DOTween tweens on the transform and hides the tip. With closeUpdate false, the loop
    /// stays on and will replay after the interval.
    /// </summary>
    public virtual void Stop(bool resetTime = true,bool closeUpdate = true)
    {
        transform.DOKill(false);
        if (m_animation)
        {
            m_animation.Stop();
        }
        transform.localScale = Vector3.zero;
        if (m_autoMoveSavePosition)
        {
            transform.localPosition = m_position;
        }
        if(closeUpdate)
        {
            m_updateOpen = false;
        }
        if (resetTime)
        {
            m_time = 0;
        }
    }

    public virtual void StopAnimation()
    {
        if (m_animation)
        {
            m_animation.Stop();
        }
    }

    /// <summary>
    /// Removes only the first occurrence of go; the loop just confirms that it is present.
    /// </summary>
    public void RemoveTipsObject(GameObject go)
    {
        if (m_tipsObjectList == null || !go)
            return;
        for (int i = m_tipsObjectList.Count - 1; i >= 0; i--)
        {
            if (go == m_tipsObjectList[i])
            {
                m_tipsObjectList.Remove(go);
                break;
            }
        }
    }
}
