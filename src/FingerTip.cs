/*
 * Drives a hint hand that shows itself, animates and hides again on a timer. Awake attaches an
 * end-of-clip event to four clips so that the Animation component calls AniFinish when one of them
 * finishes. Update counts idle time and calls Play every m_interval seconds while m_updateOpen is
 * set. Play chooses what to run from m_grounpType, and AniFinish continues the round for that
 * mode: it hides after one clip, steps through m_nameList, or walks m_moveList with DOTween moves
 * and hand fades. Between rounds the object is hidden by zero scale and restored from the scale
 * and position saved in Awake.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using DG.Tweening;

public class FingerTip : MonoBehaviour
{
    /// <summary>
    /// Listeners get the component and a clip name; OnBeforePlaySetting always receives an empty
    /// string because no clip has been chosen yet.
    /// </summary>
    public delegate void EventTip(FingerTip sender, string clipName);

    /// <summary>
    /// Raised from AniFinish after every finished clip, once the mode's own handling has run.
    /// </summary>
    public event EventTip OnPlayFinish;
    /// <summary>
    /// Raised only when a PlayList chain ends, from the stop step in AniFinishPlayList, with the
    /// name of the clip that just ended.
    /// </summary>
    public event EventTip OnAllPlayFinish;
    /// <summary>
    /// Raised by PlayAnimation right after the clip has been started.
    /// </summary>
    public event EventTip OnBeforePlay;
    /// <summary>
    /// Raised at the top of Play before any field is read, so a listener can still change
    /// m_aniName, the lists or m_grounpType for this round.
    /// </summary>
    public event EventTip OnBeforePlaySetting;

    /// <summary>
    /// Single plays m_aniName; SequeneGroup starts at the first m_nameList entry and chains the
    /// rest; RandomGroup plays one random m_nameList entry; PlayList walks m_moveList.
    /// </summary>
    public enum GrounpType
    {
        Single = 0,
        SequeneGroup,
        RandomGroup,
        PlayList
    };

    [Header("动画")]
    public Animation m_animation;

    [Header("动画是单个还是一组")]
    public GrounpType m_grounpType;

    [Header("移动组")]
    public List<MoveToGameObject> m_moveList;

    [Header("动画组的名字")]
    public List<string> m_nameList;

    [Header("动画启动的位置组")]
    public List<GameObject> m_fromList;

    /// <summary>
    /// Gate for Update's timer. Awake clears it when there is nothing to play, and Play in PlayList
    /// mode and Stop clear it too; ActiveUpdate and the end of a PlayList chain set it again.
    /// </summary>
    [Header("是否开启循环")]
    public bool m_updateOpen = true;

    /// <summary>
    /// Read only when a PlayList chain ends, where it becomes the new m_updateOpen.
    /// </summary>
    [Header("当先循环完成了是否自动启动下次循环")]
    public bool m_autoStartNextUpdate = true;

    [Header("开始一次新的动画时候是否把Panel.alpha设置成1 针对最后一个动画是HandDisappear")]
    public bool m_antoResetPanelAlpha = true;

    [Header("是否被提示对象控制")]
    public bool m_useTipsObject;

    [Header("如果被移动对象控制,是否移动到被控制的对象上再播放动画(仅仅限制再single类型)")]
    public bool m_moveToTipsObjectPlay;

    [Header("拖拽的时候是否能提示")]
    public bool m_dragTips;

    [Header("是否正被拖拽")]
    public bool m_isDrag;

    /// <summary>
    /// Play in Single mode uses these as random destinations when m_moveToTipsObjectPlay is set,
    /// and CanPlay requires at least one when m_useTipsObject is set.
    /// </summary>
    public List<GameObject> m_tipsObjectList;

    [Header("间隔几秒提示")]
    public float m_interval = 3;

    /// <summary>
    /// Idle seconds counted by Update while no clip plays; reset to zero each time it triggers Play
    /// and, by default, by Stop.
    /// </summary>
    [Header("程序使用")]
    public float m_time;

    [Header("动画名字")]
    public string m_aniName = string.Empty;

    /// <summary>
    /// One step of a chain. In PlayList mode, go, time and ease describe the move made before the
    /// entry's clip plays, and finishGo, finishTime and finishEase describe the move after it ends.
    /// In SequeneGroup mode, the entry whose clipName matches a finished clip supplies go, time and
    /// ease for the move made after that clip.
    /// </summary>
    [Serializable]
    public class MoveToGameObject
    {
        public GameObject go;
        /// <summary>
        /// Seconds for the tween to go; zero or less jumps there at once.
        /// </summary>
        public float time;
        public Ease ease;

        //可选
        public GameObject finishGo;

        //空为不改变
        public string clipName = string.Empty;

        //手消失的时间 负数不处理
        public float fadeOutHandTime = -1;
        /// <summary>
        /// Seconds for the tween to finishGo; zero or less jumps there at once.
        /// </summary>
        public float finishTime;
        public Ease finishEase;
    }

    [Header("如果是移动的提示,是否在开始播放的时候移动到初始位置")]
    public bool m_autoMoveSavePosition = true;

    /// <summary>
    /// Rest pose of the "Hand" child, saved in Awake and restored by PlayAnimation before a round
    /// starts.
    /// </summary>
    protected Vector3 m_handsPosition = Vector3.zero;
    protected Vector3 m_handsAngles = Vector3.zero;

    /// <summary>
    /// Rest local position and full scale, both captured in Awake over any serialized values; Play
    /// restores m_scale, and the finish handlers and Stop return to m_position.
    /// </summary>
    public Vector3 m_position = Vector3.zero;
    public Vector3 m_scale = Vector3.one;

    void Awake()
    {
        SuperAwake();
    }

    /// <summary>
    /// Runs from Awake, so the events, the rest pose and the hidden state are in place before the
    /// first Update or Play.
    /// </summary>
    protected void SuperAwake()
    {
		//HandClick 从开始移动到结束位置 停留一段时间返回开始位置
		//HandMove 直线从开始位置滑动到结束位置
		//HandIn 出现 开始是alpha为0 移动到结束位置是alpha设置成1
		//HandDisappear 消失 (alpha 1到 0)
		Func<string, string, bool> SetAni = (string strClip, string funName) =>
        {
            // Each SetAni call puts an AnimationEvent at the clip's end time (clip.length) that
            // calls AniFinish with the clip name; a missing clip just returns false, and the
            // callers below ignore the result.
            AnimationClip clip = m_animation.GetClip(strClip);
            if (!clip)
            {
                return false;
            }
            //只添加一个事件
            if (Array.Exists(clip.events, e => e.functionName == funName && e.stringParameter == strClip)) return true;
            // If the clip already carried this event, for example from an earlier Awake using the
            // same clip, a second one would make AniFinish run twice per finish.
            AnimationEvent aniEvent = new AnimationEvent();
            aniEvent.functionName = funName;
            aniEvent.time = clip.length;
            aniEvent.stringParameter = strClip;
            clip.AddEvent(aniEvent);
            return true;
        };

        // Replaces any assigned value, so m_animation refers to this object's own Animation
        // component.
        m_animation = gameObject.GetComponent<Animation>();
        SetAni("HandClick", "AniFinish");
        SetAni("HandMove", "AniFinish");
        SetAni("HandIn", "AniFinish");
        SetAni("HandDisappear", "AniFinish");

        m_scale = transform.localScale;
        // The hint starts hidden by zero scale; the real scale is kept in m_scale for Play to
        // restore.
        transform.localScale = Vector3.zero;
        m_position = transform.localPosition;

        // The Hand child's pose is kept so PlayAnimation can undo the offsets a previous clip left
        // on it.
        GameObject hands = GameUtils.FindGameObjectByName(gameObject, "Hand", "/");
        if (hands != null)
        {
            m_handsAngles = hands.transform.localEulerAngles;
            m_handsPosition = hands.transform.localPosition;
        }


        //0 单个 1 组循环播放
        switch (m_grounpType)
        {
            case GrounpType.Single:
                {
                    //是否开启循环 并判断关联动画是否存在,如果不存在则不循环
                    //未赋值默认动画将不循环
                    if (m_updateOpen)
                    {
                        if (!string.IsNullOrEmpty(m_aniName))
                        {
                            m_updateOpen = true;
                        }
                        else
                        {
                            m_updateOpen = false;
                            m_animation.Stop();
                        }
                    }
                    break;
                }
            case GrounpType.SequeneGroup://动画按着列表顺序播放
            case GrounpType.RandomGroup:
                {
                    //是否开启循环 并判断关联动画组存在且包含一个以上的动画名字
                    if (m_updateOpen)
                    {
                        if (m_nameList != null && m_nameList.Count > 0)
                        {
                            m_updateOpen = true;
                        }
                        else
                        {
                            m_updateOpen = false;
                            m_animation.Stop();
                        }
                    }
                    break;
                }
            // PlayList keeps m_updateOpen as set; with an empty m_moveList, Play simply does
            // nothing.
            default:
                break;
        }
    }

    void Start()
    {
        SuperStart();
    }

    protected void SuperStart()
    {

    }

    /// <summary>
    /// With playOnce the hint plays at once instead of waiting for m_interval; Play's own checks
    /// still apply, so Single mode ignores the call while a clip is running.
    /// </summary>
    public void ActiveUpdate(bool b, bool playOnce = false)
    {
        m_updateOpen = b;

        if (playOnce)
        {
            Play();
        }
    }

    protected void Update()
    {
        //开启更新 动画不再播放动画
        if (m_updateOpen && m_animation && !m_animation.isPlaying)
        {
            // m_time only grows while no clip plays, so the interval counts from the end of the
            // previous round: with m_interval 3 at about 60 frames a second, Play fires after
            // roughly 180 idle frames.
            m_time += Time.deltaTime;
            if (m_time >= m_interval)
            {
                m_time = 0;
                Play();
            }
        }
    }

    /// <summary>
    /// Starts the first clip of a round; chained clips are started with m_animation.Play directly,
    /// so the hand pose and panel alpha are reset, and OnBeforePlay fires, only here.
    /// </summary>
    public void PlayAnimation(string name,bool resetHandPosition = true)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }

        // Passing false keeps the hand pose and panel alpha wherever the previous clip left them.
        if (resetHandPosition)
        {
            GameObject hand = GameUtils.FindGameObjectByName(gameObject, "Hand", "/");
            if (hand != null)
            {
                hand.transform.localPosition = m_handsPosition;
                hand.transform.localEulerAngles = m_handsAngles;
            }

            //下一次播放时候 透明度设置为1 针对动画中有将透明度变成0 的不在显示
            UIPanel panel = gameObject.GetComponent<UIPanel>();
            if (panel != null && m_antoResetPanelAlpha)
            {
                panel.alpha = 1;
            }
        }

        if (m_animation)
        {
            m_animation.Play(name);
        }

        if (OnBeforePlay != null)
        {
            OnBeforePlay(this, name);
        }
    }

    public void Play()
    {
        if (OnBeforePlaySetting != null)
        {
            OnBeforePlaySetting(this, string.Empty);
        }

        switch (m_grounpType)
        {
            case GrounpType.Single:
                {
                    // Single ignores calls while a clip is playing, so an early ActiveUpdate(true,
                    // true) cannot restart a running clip.
                    if (m_animation && !m_animation.isPlaying)
                    {
                        transform.localScale = m_scale;
                        if (m_tipsObjectList != null && m_tipsObjectList.Count > 0 && m_moveToTipsObjectPlay)
                        {
                            // The random index picks one tips object; a null entry leaves the hint
                            // where it already is.
                            int index = WJUtils.RandomInt(m_tipsObjectList.Count);
                            GameObject target = m_tipsObjectList[index];
                            if (target != null)
                            {
                                transform.localPosition = GameUtils.World2Location(gameObject, target.transform.position);
                            }                         
                        }

                        PlayAnimation(m_aniName);
                    }
                    break;
                }
            case GrounpType.SequeneGroup:
            case GrounpType.RandomGroup:
                {
                    //判断动画组是否存在,并存在动画名
                    if ((m_nameList != null) && (m_nameList.Count >= 1))
                    {
                        //取出第一个动画的名字 (RandomGroup: a random one)
                        string aniName = m_nameList[m_grounpType == GrounpType.RandomGroup ? WJUtils.RandomInt(m_nameList.Count) : 0];
                        if (!string.IsNullOrEmpty(aniName))
                        {
                            // Group modes do not check isPlaying, so a call while a chain runs
                            // starts the chosen clip over it.
                            if (m_autoMoveSavePosition)
                            {
                                transform.localPosition = m_position;
                            }
                            transform.localScale = m_scale;

                            //动画启动前起始位置控制
                            if (m_fromList != null && m_fromList.Count > 0)
                            {
                                int index = WJUtils.RandomInt(m_fromList.Count);
                                GameObject target = m_fromList[index];
                                transform.localPosition = GameUtils.World2Location(gameObject, target.transform.position);
                            }
                            PlayAnimation(aniName);
                        }
                    }
                    break;
                }
            case GrounpType.PlayList:
                {
                    //判断动画组是否存在,并存在动画名
                    if ((m_moveList != null) && (m_moveList.Count >= 1))
                    {
                        //取出第一个动画的名字
                        MoveToGameObject move = m_moveList[0];
                        if (move != null)
                        {
                            string aniName = move.clipName;
                            if (!string.IsNullOrEmpty(aniName))
                            {
                                // The first entry's go is only a starting point; the tweened moves
                                // begin with the second entry, in AniFinishPlayList.
                                if (move.go != null)
                                {
                                    transform.localPosition = GameUtils.World2Location(gameObject, move.go.transform.position);
                                }
                                transform.localScale = m_scale;
                                PlayAnimation(aniName);
                                // The timer is off while the chain runs, because the clip is
                                // stopped during each tween and Update would otherwise call Play
                                // again; the chain's stop step reopens it from
                                // m_autoStartNextUpdate.
                                m_updateOpen = false;
                            }
                        }
                    }
                    break;
                }
            default:
                break;
        }
    }

    //是否可播放 如果提示对象为null 不可播放
    public bool CanPlay()
    {
        // Without tips objects the hint can always play; only then are the list, the drag state
        // and the count checked, and an empty list yields false.
        if (m_useTipsObject == false)
        {
            return true;
        }
        if (m_tipsObjectList == null)
        {
            return false;
        }
        if (m_dragTips == false && m_isDrag == true)
        {
            return false;
        }
        return m_tipsObjectList.Count > 0;
    }

    /// <summary>
    /// Called by the end-of-clip events added in SuperAwake, with the finished clip's name;
    /// RandomGroup shares Single's handling, so it hides after one clip.
    /// </summary>
    public void AniFinish(string clipName)
    {
        switch(m_grounpType)
        {
            case GrounpType.Single:
            case GrounpType.RandomGroup:
                {
                    AniFinishSingle(clipName);
                    break;
                }
            case GrounpType.SequeneGroup:
                {
                    AniFinishSequene(clipName);
                    break;
                }
            case GrounpType.PlayList:
                {
                    AniFinishPlayList(clipName);
                    break;
                }
        }

        // Fires after the mode handler, so in Single and RandomGroup the hint is already hidden,
        // and in chains the next clip or move has already begun.
        if (OnPlayFinish != null)
        {
            OnPlayFinish(this, clipName);
        }
    }

    /// <summary>
    /// Returns to m_position whatever m_autoMoveSavePosition says, and hides by zero scale.
    /// </summary>
    public virtual void AniFinishSingle(string clipName)
    {
        transform.localPosition = m_position;
        transform.localScale = Vector3.zero;
        m_animation.Stop();
    }

    public virtual void AniFinishSequene(string clipName)
    {
        MoveToGameObject move = null;
        // Takes the first m_moveList entry whose clipName equals the finished clip; m_moveList
        // must not be null here.
        foreach (MoveToGameObject entry in m_moveList)
        {
            if (entry.clipName == clipName)
            {
                move = entry;
                break;
            }
        }
        string next = string.Empty;
        // The next clip is the entry after the first occurrence of the finished name. With
        // ["HandIn","HandMove","HandDisappear"], finishing "HandMove" gives "HandDisappear", while
        // finishing "HandDisappear" or a name that is not listed gives empty and the stop step
        // runs.
        for (int i = 0; i < m_nameList.Count; i++)
        {
            if (clipName == m_nameList[i] && i + 1 < m_nameList.Count)
            {
                next = m_nameList[i + 1];
                break;
            }
        }

        // Unlike the PlayList stop step, this leaves m_updateOpen alone, so Update keeps calling
        // Play every m_interval.
        Func<bool> stop = () =>
        {
            if (m_autoMoveSavePosition)
            {
                transform.localPosition = m_position;
            }
            transform.localScale = Vector3.zero;
            m_animation.Stop();            
            return true;
        };

        if (move != null && move.go != null)
        {
            m_animation.Stop();

            // Killing earlier tweens keeps an unfinished move from fighting this one or running
            // its completion callback.
            transform.DOKill();
            if (move.time > 0)
            {
                Tweener tw = transform.DOLocalMove(GameUtils.World2Location(gameObject, move.go.transform.position), move.time).SetEase(move.ease);
                tw.OnComplete(() =>
                {
                    if (!string.IsNullOrEmpty(next))
                    {
                        m_animation.Play(next);
                    }
                    else//没有新动画 暂停时间复位
                    {
                        stop();
                    }
                });
            }
            else
            {
                transform.localPosition = GameUtils.World2Location(gameObject, move.go.transform.position);
                if (!string.IsNullOrEmpty(next))
                {
                    m_animation.Play(next);
                }
                else//没有新动画 暂停时间复位
                {
                    stop();
                }
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(next))
            {
                m_animation.Play(next);
            }
            else//没有新动画 暂停时间复位
            {
                stop();
            }
        }
    }

    /// <summary>
    /// The lookup does not stop at the first hit, so with duplicate names current is the last match
    /// and next is the successor of the last match that has one.
    /// </summary>
    public virtual void AniFinishPlayList(string clipName)
    {
        MoveToGameObject current = null;
        MoveToGameObject next = null;
        for (int i = 0; i < m_moveList.Count; i++)
        {
            if (m_moveList[i].clipName == clipName)
            {
                current = m_moveList[i];
                if (i + 1 < m_moveList.Count)
                {
                    next = m_moveList[i + 1];
                }
            }
        }

        // Ends the chain: hides the hint, sets the timer gate from m_autoStartNextUpdate and
        // raises OnAllPlayFinish.
        Func<bool> stop = () =>
        {
            if (m_autoMoveSavePosition)
            {
                transform.localPosition = m_position;
            }
            transform.localScale = Vector3.zero;
            m_animation.Stop();

            //可以开启循环
            if (m_autoStartNextUpdate == true)
            {
                m_updateOpen = true;
            }
            else
            {
                m_updateOpen = false;
            }

            if (OnAllPlayFinish != null)
            {
                OnAllPlayFinish(this, clipName);
            }

            return true;
        };

        // A clip that is not in m_moveList ends the chain at once.
        if (current == null)
        {
            stop();
            return;
        }

        // Moves to next.go, tweened when next.time is above zero, and then plays next.clipName; a
        // missing next, a next without go, or an empty clip name ends the chain instead.
        Func<bool> playNext = () =>
        {
            if (next == null)
            {
                return stop();
            }
            m_animation.Stop();
            if (next.go != null)
            {
                if (next.time > 0)
                {                    
                    Tweener tw = transform.DOLocalMove(GameUtils.World2Location(gameObject, next.go.transform.position), next.time).SetEase(next.ease);
                    tw.OnComplete(() =>
                    {
                        if (!string.IsNullOrEmpty(next.clipName))
                        {
                            m_animation.Play(next.clipName);
                        }
                        else//没有新动画 暂停时间复位
                        {
                            stop();
                        }
                    });
                }
                else
                {
                    transform.localPosition = GameUtils.World2Location(gameObject, next.go.transform.position);
                    if (!string.IsNullOrEmpty(next.clipName))
                    {
                        m_animation.Play(next.clipName);
                    }
                    else//没有新动画 暂停时间复位
                    {
                        stop();
                    }
                }
            }
            else
            {
                stop();
            }

            return true;
        };

        // Fetched once so that the completion callbacks share it; it is null when there is no
        // UISprite named "Hand", which skips the fade.
        UISprite hand = GameUtils.GetComponent<UISprite>(gameObject,"Hand","/");
        // Each step runs an optional move to finishGo, then an optional hand fade, then playNext.
        // With finishTime 0.5 and fadeOutHandTime 0.3, the next move starts about 0.8 seconds
        // after the clip ends; a negative fade time skips the fade, while zero still runs a
        // zero-length one.
        if (current.finishGo != null)
        {
            transform.DOKill();
            if (current.finishTime > 0)
            {
                Tweener tw = transform.DOLocalMove(GameUtils.World2Location(gameObject, current.finishGo.transform.position), current.finishTime).SetEase(current.finishEase);
                tw.OnComplete(() =>
                {
                    if (current.fadeOutHandTime >= 0 && hand != null)
                    {
                        hand.DOKill();
                        // SetTarget ties the fade to the sprite so that hand.DOKill, here and in
                        // Stop, can cancel it, and a killed fade never calls playNext.
                        Tweener tw2 = DOTween.ToAlpha(() => hand.color, x => hand.color = x, 0, current.fadeOutHandTime).SetTarget(hand);
                        tw2.OnComplete(() =>
                        {
                            playNext();
                        });
                    }
                    else
                    {
                        playNext();
                    }
                });
            }
            else
            {
                transform.localPosition = GameUtils.World2Location(gameObject, current.finishGo.transform.position);
                if (current.fadeOutHandTime >= 0 && hand != null)
                {
                    hand.DOKill();
                    Tweener tw2 = DOTween.ToAlpha(() => hand.color, x => hand.color = x, 0, current.fadeOutHandTime).SetTarget(hand);
                    tw2.OnComplete(() =>
                    {
                        playNext();
                    });
                }
                else
                {
                    playNext();
                }
            }
        }
        else
        {
            if (current.fadeOutHandTime >= 0 && hand != null)
            {
                hand.DOKill();
                Tweener tw2 = DOTween.ToAlpha(() => hand.color, x => hand.color = x, 0, current.fadeOutHandTime).SetTarget(hand);
                tw2.OnComplete(() =>
                {
                    playNext();
                });
            }
            else
            {
                playNext();
            }
        }
    }

    /// <summary>
    /// Killing the transform and hand tweens drops their pending callbacks, so no chained clip or
    /// OnAllPlayFinish follows; the hint returns to m_position whatever m_autoMoveSavePosition
    /// says.
    /// </summary>
    public virtual void Stop(bool resetTime = true, bool closeUpdate = true)
    {
        transform.DOKill();
        UISprite hand = GameUtils.GetComponent<UISprite>(gameObject, "Hand", "/");
        if (hand != null)
        {
            hand.DOKill();
        }
        if (m_animation)
        {
            m_animation.Stop();
        }
        transform.localScale = Vector3.zero;
        transform.localPosition = m_position;
        if (closeUpdate)
        {
            m_updateOpen = false;
        }
        if (resetTime)
        {
            m_time = 0;
        }
    }

    /// <summary>
    /// Stops only the clip; position, scale, tweens and the timer gate stay as they are.
    /// </summary>
    public virtual void StopAnimation()
    {
        if (m_animation)
        {
            m_animation.Stop();
        }
    }
    public void RemoveTipsObject(GameObject go)
    {
        if (m_tipsObjectList == null || go == null)
        {
            return;
        }
        // Scans from the end, but List.Remove drops the first equal element, so a GameObject
        // listed twice loses one copy per call.
        for (int i = m_tipsObjectList.Count - 1; i >= 0; i--)
        {
            if (go == m_tipsObjectList[i])
            {
                m_tipsObjectList.Remove(go);
                break;
            }
        }
    }
    /// <summary>
    /// The index must be zero or more, and an index at or past Count is ignored; this sets the
    /// destination used before that entry's clip in PlayList mode, or after it in SequeneGroup
    /// mode.
    /// </summary>
    public void SetMoveToObject(GameObject go, int index)
    {
        if (m_moveList == null || go == null)
        {
            return;
        }
        if (m_moveList.Count > index)
        {
            m_moveList[index].go = go;
        }
    }

    /// <summary>
    /// Sets the post-clip destination, which only PlayList mode reads.
    /// </summary>
    public void SetFinishObject(GameObject go, int index)
    {
        if (m_moveList == null || go == null)
        {
            return;
        }
        if (m_moveList.Count > index)
        {
            m_moveList[index].finishGo = go;
        }
    }
}
