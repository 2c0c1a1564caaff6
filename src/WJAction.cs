/*
 * Drives a delegate with progress from 0 to about 1 over a duration on the physics clock, then
 * calls overCall and removes itself. The factories add the component and set Run, Start registers
 * it with the Scheduler, and FixedUpdate first waits out delayTime before advancing progress.
 * Setting Run to false cancels, unregisters and destroys the component. The static helpers stop,
 * pause or resume every WJAction on an object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 在指定时间内执行一次操作类
/// </summary>
public class WJAction : MonoBehaviour {

    /// <summary>
    /// 执行方法的总时间
    /// </summary>
    public float duration = 1f;
    /// <summary>
    /// 当前执行进度
    /// </summary>
    public float time = 0f;
    /// <summary>
    /// 延迟执行操作的步骤时间
    /// </summary>
    public float delayTime = 0f;
    /// <summary>
    /// 是否开始执行
    /// </summary>
    private bool run = false;
    /// <summary>
    /// 计算用延迟时间
    /// </summary>
    private float calcDelay = 0f;
    /// <summary>
    /// 执行方法的事件函数
    /// </summary>
    public event ED_Void_F step;
    /// <summary>
    /// 执行结束的事件委托函数
    /// </summary>
    public event ED_Void overCall;
    /// <summary>
    /// 是否执行方法
    /// </summary>
    public bool Run
    {
        get { return run; }
        set
        {
            // As with Schedule, only setting false has side effects.
            run = value;
            if (!run)
            {
                //取消执行操作
                CancelInvoke("action");
                PrefabSingleton<Scheduler>.Instance.Remove(this);
                Destroy(this);
            }
        }
    }
    /// <summary>
    /// pause
    /// </summary>
    public bool pause = false;

    private void Start()
    {
        PrefabSingleton<Scheduler>.Instance.Add(this);
    }

    private void FixedUpdate()
    {
        if (Run && !pause)
        {            
            // The delay counts separately in calcDelay, so time is still 0 when the first step
            // runs.
            if (calcDelay >= delayTime)
            {
                // For example, with a duration of 0.5 and a 0.02 s step, time grows by 0.04 per
                // tick. step sees 0, 0.04, ... up to about 1, and on the next tick overCall runs
                // instead.
                if (time <= 1f)
                {
                    if (null != step)
                        step(time);
                }
                else
                {
                    if (null != overCall)
                        overCall();
                    time = 0f;
                    // overCall runs before Run is set false, which unregisters and destroys the
                    // component.
                    Run = false;
                }
                // A duration of 0 makes this step infinite, so step runs once with 0 and overCall
                // follows on the next tick.
                time += Time.fixedDeltaTime / duration;
            }
            else
            {
                calcDelay += Time.fixedDeltaTime;
            }
        }
    }

    public static void stopActionByName(GameObject target, string actionName)
    {
        WJAction[] actions = target.GetComponents<WJAction>();
        for (int i = 0; i < actions.Length; i++)
        {
            // The name is compared against step.Method, which for a multicast delegate is the
            // method added last.
            if (actions[i].step != null && actions[i].step.Method.Name == actionName)
                //调用调度器的关闭方法
                actions[i].Run = false;
        }
    }
    /// <summary>
    /// 停止对象的所有部分调度器
    /// </summary>
    /// <param name="target"></param>
    public static void stopAllAction(GameObject target)
    {
        WJAction[] actions = target.GetComponents<WJAction>();
        for (int i = 0; i < actions.Length; i++)
        {
            //调用调度器的关闭方法
            actions[i].Run = false;
        }
    }

    /// <summary>
    /// 暂停对象的所有部分
    /// </summary>
    /// <param name="target"></param>
    public static void pauseAllAction(GameObject target)
    {
        WJAction[] actions = target.GetComponents<WJAction>();
        for (int i = 0; i < actions.Length; i++)
        {
            actions[i].pause = true;
        }
    }

    /// <summary>
    /// 恢复被暂停的对象的部分
    /// </summary>
    /// <param name="target"></param>
    public static void resumeAllAction(GameObject target)
    {
        WJAction[] actions = target.GetComponents<WJAction>();
        for (int i = 0; i < actions.Length; i++)
        {
            actions[i].pause = false;
        }
    }

    /// <summary>
    /// The component is added and Run set before the duration is assigned; registration happens
    /// later, in Start.
    /// </summary>
    public static WJAction runAction(GameObject gameObject, ED_Void_F call, float duration)
    {
        WJAction action = gameObject.AddComponent<WJAction>();
        action.Run = true;
        action.duration = duration;
        action.step += call;
        return action;
    }
    /// <summary>
    /// This is the same as the previous overload, with a delay that must pass before progress
    /// starts.
    /// </summary>
    public static WJAction runAction(GameObject gameObject, ED_Void_F call, float duration, float delay)
    {
        WJAction action = gameObject.AddComponent<WJAction>();
        action.Run = true;
        action.duration = duration;
        action.delayTime = delay;
        action.step += call;
        return action;
    }
}
