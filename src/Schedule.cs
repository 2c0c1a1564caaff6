/*
 * Calls a delegate repeatedly on the physics clock, after an optional delay. The static helpers
 * add a Schedule to a GameObject and set it running, and Start registers it with the Scheduler
 * singleton. FixedUpdate counts time and fires step every interval, passing the elapsed time.
 * Setting Run to false unregisters the component and destroys it, which is also how exeOnce ends.
 * Other static helpers stop, pause or resume every Schedule on an object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 周期性执行方法的类
/// </summary>
public class Schedule : MonoBehaviour {

    /// <summary>
    /// 方法的时间
    /// </summary>
    public float time = 0f;
    /// <summary>
    /// 两次方法的调用间隔时间
    /// </summary>
    public float interval = 0f;
    /// <summary>
    /// 是否只执行一次
    /// </summary>
    public bool exeOnce = false;
    /// <summary>
    /// 延迟执行方法的时间
    /// </summary>
    public float delayTime = 0f;
    /// <summary>
    /// 两次方法的调度真实间隔
    /// </summary>
    private float subTime = 0f;
    /// <summary>
    /// 方法是否开始执行
    /// </summary>
    private bool run = false;
    /// <summary>
    /// 方法是否首次执行
    /// </summary>
    private bool start = false;
    /// <summary>
    /// 周期性执行的事件
    /// </summary>
    public event ED_Void_F step;
    /// <summary>
    /// 调度方法的使用状况
    /// </summary>
    public bool Run
    {
        get { return run; }
        set
        {
            // Setting true only records the flag; setting false removes the schedule from the
            // Scheduler and destroys this component.
            run = value;
            if (!run)
            {
                PrefabSingleton<Scheduler>.Instance.Remove(this);
                Destroy(this);
            }
        }
    }
    /// <summary>
    /// Pausing freezes both the delay and the interval timers.
    /// </summary>
    public bool pause = false;

    /// <summary>
    /// An interval of 0 is read as one physics step. Registration happens here, not in the
    /// factories.
    /// </summary>
    private void Start()
    {
        //设置执行状态
        if (interval == 0f)
            interval = Time.fixedDeltaTime;
        PrefabSingleton<Scheduler>.Instance.Add(this);
    }

    /// <summary>
    /// For example, with delay 1 and an interval of one 0.02 s step, the first qualifying tick only
    /// primes subTime. step then fires on the next tick with time at about 1.02, and on every tick
    /// after that.
    /// </summary>
    private void FixedUpdate()
    {
        //在调度方法开始后才执行，如果在此方法前添加计时方法，可以处理方法执行过程中场景暂停等情况
        if (Run && !pause)
        {
            //判断方法是否要执行
            if (time >= delayTime)
            {
                //满足调度的时间，然后执行
                if ((interval - subTime) <= 0)
                {
                    //超出了间隔时间,重置计时
                    subTime = 0f;
                    //执行调度方法
                    if (null != step)
                    {
                        // The argument is the total time since start, delay included.
                        step(time);
                    }
                    if (exeOnce)
                    {
                        time = 0;
                        // A one-shot schedule removes itself right after its first call.
                        Run = false;
                    }
                }
                // subTime keeps counting after a call, so the next call comes one interval later.
                subTime += Time.fixedDeltaTime;
            }
            //无论是否超出需要执行方法的间隔时间，然后继续循环等待
            time += Time.fixedDeltaTime;
        }
    }
    /// <summary>
    /// 根据调度方法的名称来停止执行方法
    /// </summary>
    /// <param name="target"></param>
    /// <param name="scheduleName"></param>
    public static void stopScheduleByName(GameObject target, string scheduleName)
    {
        // Only Schedule components on the target itself are checked.
        Schedule[] schules = target.GetComponents<Schedule>();
        for (int i = 0; i < schules.Length; i++)
        {
            // The name is compared against step.Method, which for a multicast delegate is the
            // method added last.
            if (schules[i].step != null && schules[i].step.Method.Name == scheduleName)
                schules[i].Run = false;
        }
    }

    /// <summary>
    /// 停止对象的所有部分调度器
    /// </summary>
    /// <param name="target"></param>
    public static void stopAllSchedule(GameObject target)
    {
        // Every Schedule on the object is unregistered and destroyed.
        Schedule[] schedules = target.GetComponents<Schedule>();
        for (int i = 0; i < schedules.Length; i++)
        {
            schedules[i].Run = false;
        }
    }

    public static void pauseAllSchedule(GameObject target)
    {
        Schedule[] schedules = target.GetComponents<Schedule>();
        for (int i = 0; i < schedules.Length; i++)
        {
            schedules[i].pause = true;
        }
    }

    public static void resumeAllAction(GameObject target)
    {
        Schedule[] schedules = target.GetComponents<Schedule>();
        for (int i = 0; i < schedules.Length; i++)
        {
            schedules[i].pause = false;
        }
        // Unlike the other helpers, resuming logs a warning that names the target.
        Debug.LogWarning("you resume all shcedule " + target);
    }
    public static Schedule scheduleOnce(GameObject gameObject, ED_Void_F call, float delay)
    {
        // The component is added and Run set true before the delay is set.
        Schedule schule = gameObject.AddComponent<Schedule>();
        schule.Run = true;
        schule.delayTime = delay;
        schule.exeOnce = true;
        schule.step += call;
        return schule;
    }
    /// <summary>
    /// With no delay, the step begins on the first physics tick at the interval's pace.
    /// </summary>
    public static Schedule schedule(GameObject gameObject, ED_Void_F call)
    {
        Schedule schule = gameObject.AddComponent<Schedule>();
        schule.Run = true;
        schule.step += call;
        return schule;
    }
    /// <summary>
    /// This is the repeating version of scheduleOnce with a delay.
    /// </summary>
    public static Schedule schedule(GameObject gameObject, ED_Void_F call, float delay)
    {
        Schedule schule = gameObject.AddComponent<Schedule>();
        schule.Run = true;
        schule.delayTime = delay;
        schule.step += call;
        return schule;
    }
}
