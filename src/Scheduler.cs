/*
 * Keeps a serializable record of every live Schedule and WJAction in a singleton. The components
 * add and remove themselves, and Update drops entries whose component was destroyed and copies the
 * current timers into the records each frame.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This is a snapshot of one Schedule, refreshed by Scheduler.Update.
/// </summary>
[System.Serializable]
public class ScheduleInfo
{
    public string targetName;
    public float time;
    public float interval;
    public Schedule schedule;
    /// <summary>
    /// The target name is captured once when the record is created.
    /// </summary>
    public ScheduleInfo(Schedule schedule)
    {
        this.targetName = schedule.gameObject.name;
        this.time = schedule.time;
        this.interval = schedule.interval;
        this.schedule = schedule;
    }
}

/// <summary>
/// This is a snapshot of one WJAction; only time is refreshed each frame.
/// </summary>
[System.Serializable]
public class ActionInfo
{
    public string targetName;
    public float time;
    public float duration;
    public WJAction action;
    public ActionInfo(WJAction action)
    {
        this.targetName = action.gameObject.name;
        this.time = action.time;
        this.duration = action.duration;
        this.action = action;
    }
}

public sealed class Scheduler : PrefabSingleton<Scheduler>
{
    /// <summary>
    /// 调度信息列表
    /// </summary>
    public List<ScheduleInfo> scheduleList = new List<ScheduleInfo>(); 
    /// <summary>
    /// action的列表
    /// </summary>
    public List<ActionInfo> actionList = new List<ActionInfo>();

    void Start()
	{
    }

    /// <summary>
    /// The loop runs backwards so that removing an entry does not skip the next one, and every
    /// record for the schedule is removed.
    /// </summary>
    public void Remove(Schedule schedule)
    {
        for (int i = scheduleList.Count-1; i >= 0; i--)
        {
            if (scheduleList[i].schedule == schedule)
            {
                scheduleList.Remove(scheduleList[i]);
            }
        }
    }
    public void Remove(WJAction action)
    {
        for (int i = actionList.Count-1; i >= 0; i--)
        {
            if (actionList[i].action == action)
            {
                actionList.Remove(actionList[i]);
            }
        }
    }

    /// <summary>
    /// 添加schedule到调度器中
    /// </summary>
    /// <param name="schedule"></param>
    public void Add(Schedule schedule)
    {
        // Duplicates are not checked; each Add creates a new record.
        scheduleList.Add(new ScheduleInfo(schedule));
    }
    public void Add(WJAction action)
    {
        actionList.Add(new ActionInfo(action));
    }

    void Update()
    {
        // Unity treats destroyed components as equal to null, so records for removed components
        // are pruned here.
        scheduleList.RemoveAll(item => item.schedule == null);
        actionList.RemoveAll(item => item.action == null);
        foreach (var item in scheduleList)
        {
            item.time = item.schedule.time;
            item.interval = item.schedule.interval;
        }
        // Duration is not copied again, so it stays at its value from registration.
        foreach (var item in actionList)
        {
            item.time = item.action.time;
        }
    }
}
