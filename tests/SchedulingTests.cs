/*
 * Tests the timing components on a stepped player: Schedule callbacks, WJAction progress runs, the
 * Scheduler that lists both, and UpdateHelper's events. Each test advances time with a fixed delta
 * through Player.Frames or Player.RunUntil. It then checks call counts, progress values, removed
 * components and logged lines. Schedules and actions expect a Scheduler in the scene first.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SchedulingTests : StandInTest
{
    /// <summary>
    /// Frame delta for the stepped tests; it also equals the interval an unconfigured schedule
    /// reports.
    /// </summary>
    const float Step = 0.02f;

    // The Scheduler is placed in the scene, as the project's scenes do.
    static GameObject SceneWithScheduler()
    {
        // Created first so Scheduler.Instance finds it in the scene; the returned target is a
        // separate object that receives the Schedule and WJAction components.
        new GameObject("Scheduler").AddComponent<Scheduler>();
        return new GameObject("target");
    }

    [Fact]
    public void J36_ScheduleOnce_runs_the_callback_after_its_delay()
    {
        GameObject target = SceneWithScheduler();
        List<float> calls = new List<float>();
        Schedule schedule = Schedule.scheduleOnce(target, t => calls.Add(t), 0.1f);

        // Five frames add up to about the 0.1 delay without a call yet; RunUntil allows up to five
        // more, and five further frames prove the callback runs once.
        Player.Frames(5, Step);
        Assert.Empty(calls);
        Assert.True(Player.RunUntil(() => calls.Count > 0, 5, Step));
        Player.Frames(5, Step);

        Assert.Single(calls);
        // The time passed in may be up to two frames past the delay, plus a float margin.
        Assert.InRange(calls[0], 0.1f, 0.1f + 2 * Step + 0.001f);
        // A fired one-shot leaves no component on the target and no entry in the Scheduler's list.
        Assert.True(schedule.IsNull());
        Assert.Empty(target.GetComponents<Schedule>());
        Assert.Empty(Scheduler.Instance.scheduleList);
    }

    [Fact]
    public void J36_Schedule_repeats_every_fixed_step_until_stopped()
    {
        GameObject target = SceneWithScheduler();
        int calls = 0;
        Schedule.schedule(target, t => calls++);

        // Eleven frames give ten calls: none on the first frame, then one per frame.
        Player.Frames(11, Step);
        Assert.Equal(10, calls);

        Schedule.stopAllSchedule(target);
        Player.Frames(5, Step);
        Assert.Equal(10, calls);
        Assert.Empty(target.GetComponents<Schedule>());
    }

    [Fact]
    public void J36_Pause_freezes_a_schedule_and_resume_lets_it_go_on_with_a_warning()
    {
        GameObject target = SceneWithScheduler();
        int calls = 0;
        Schedule schedule = Schedule.schedule(target, t => calls++);
        Player.Frames(3, Step);

        Schedule.pauseAllSchedule(target);
        int paused = calls;
        float time = schedule.time;
        Player.Frames(5, Step);
        Assert.Equal(paused, calls);
        Assert.Equal(time, schedule.time);

        Schedule.resumeAllAction(target);
        // Resuming adds one call per frame and logs a warning matched by its text as written.
        Player.Frames(2, Step);
        Assert.Equal(paused + 2, calls);
        Assert.Contains(Logs, l => l.StartsWith("Warning: you resume all shcedule target"));
    }

    /// <summary>
    /// xUnit builds a new test object per test, so these start at zero each time; stopping by name
    /// matches these method names.
    /// </summary>
    int ticks, tocks;
    void Tick(float t) { ticks++; }
    void Tock(float t) { tocks++; }

    [Fact]
    public void J36_StopScheduleByName_stops_only_the_schedule_of_the_named_method()
    {
        GameObject target = SceneWithScheduler();
        Schedule.schedule(target, Tick);
        Schedule tock = Schedule.schedule(target, Tock);
        Player.Frames(2, Step);

        Schedule.stopScheduleByName(target, "Tick");
        // Each ran once in the first two frames; only Tock goes on afterwards, 1 + 3 = 4.
        Player.Frames(3, Step);

        Assert.Equal(1, ticks);
        Assert.Equal(4, tocks);
        Assert.Same(tock, target.GetComponent<Schedule>());
    }

    [Fact]
    public void J36_A_schedule_keeps_the_interval_set_before_it_starts()
    {
        GameObject target = SceneWithScheduler();
        Schedule schedule = target.AddComponent<Schedule>();
        schedule.interval = 0.1f;
        schedule.step += Tick;
        schedule.Run = true;

        // About 0.4 seconds pass after the first frame, so four calls at 0.1; the range allows one
        // fewer for float drift.
        Player.Frames(21, Step);

        Assert.InRange(ticks, 3, 4);
    }

    [Fact]
    public void J37_RunAction_steps_progress_from_0_to_1_then_calls_overCall()
    {
        GameObject target = SceneWithScheduler();
        List<string> events = new List<string>();
        // A 0.1 run stepped by 0.02 reports 0.0, 0.2, 0.4, 0.6, 0.8, maybe one more value, then
        // overCall last.
        WJAction action = WJAction.runAction(target, p => events.Add(p.ToString("0.0")), 0.1f);
        action.overCall += () => events.Add("over");

        Assert.True(Player.RunUntil(() => action.IsNull(), 20, Step));

        Assert.Equal(new[] { "0.0", "0.2", "0.4", "0.6", "0.8" }, events.GetRange(0, 5));
        Assert.Equal("over", events[events.Count - 1]);
        Assert.InRange(events.Count, 6, 7);
        Assert.Empty(Scheduler.Instance.actionList);
    }

    [Fact]
    public void J37_An_action_waits_for_its_delay_and_pause_freezes_its_progress()
    {
        GameObject target = SceneWithScheduler();
        List<float> steps = new List<float>();
        WJAction action = WJAction.runAction(target, p => steps.Add(p), 1f, 0.1f);

        // The 0.1 delay holds back every step for five frames; within three more, progress starts.
        Player.Frames(5, Step);
        Assert.Empty(steps);
        Player.Frames(3, Step);
        Assert.NotEmpty(steps);

        WJAction.pauseAllAction(target);
        float progress = action.time;
        Player.Frames(5, Step);
        Assert.Equal(progress, action.time);

        WJAction.resumeAllAction(target);
        Player.Frame(Step);
        Assert.True(action.time > progress);
    }

    [Fact]
    public void J37_An_action_without_listeners_still_runs_out_and_is_removed()
    {
        GameObject target = SceneWithScheduler();
        // A null step callback must not raise or log errors as the run ends.
        WJAction action = WJAction.runAction(target, null, 0.04f);

        Assert.True(Player.RunUntil(() => action.IsNull(), 10, Step));
        Assert.DoesNotContain(Logs, l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    [Fact]
    public void J37_StopActionByName_and_stopAllAction_end_the_actions_without_overCall()
    {
        GameObject target = SceneWithScheduler();
        int over = 0;
        WJAction first = WJAction.runAction(target, p => { }, 1f);
        WJAction second = WJAction.runAction(target, p => { }, 1f);
        first.overCall += () => over++;
        second.overCall += () => over++;
        Player.Frames(2, Step);

        WJAction third = WJAction.runAction(target, Tick, 1f);
        // An unmatched name removes nothing; "Tick" matches only the action built from that
        // method.
        WJAction.stopActionByName(target, "other");
        Player.Frame(Step);
        Assert.Equal(3, target.GetComponents<WJAction>().Length);
        WJAction.stopActionByName(target, "Tick");
        Player.Frame(Step);
        Assert.Equal(2, target.GetComponents<WJAction>().Length);
        Assert.True(third.IsNull());

        WJAction.stopAllAction(target);
        Player.Frame(Step);
        Assert.Empty(target.GetComponents<WJAction>());
        // Stopped actions never call overCall.
        Assert.Equal(0, over);
    }

    [Fact]
    public void J38_Scheduler_lists_running_schedules_and_actions_and_refreshes_them_each_Update()
    {
        GameObject target = SceneWithScheduler();
        Schedule schedule = Schedule.schedule(target, t => { });
        WJAction action = WJAction.runAction(target, p => { }, 2f);
        Player.Frames(6, Step);

        // Each entry copies the target's name and the live time; the schedule reports the default
        // interval, the action its 2-second duration.
        Scheduler scheduler = Scheduler.Instance;
        ScheduleInfo s = Assert.Single(scheduler.scheduleList);
        ActionInfo a = Assert.Single(scheduler.actionList);
        Assert.Equal("target", s.targetName);
        Assert.Equal(Step, s.interval);
        Assert.Equal(schedule.time, s.time);
        Assert.Equal("target", a.targetName);
        Assert.Equal(action.time, a.time);
        Assert.Equal(2f, a.duration);
    }

    [Fact]
    public void J38_Without_a_Scheduler_Instance_logs_No_Instance_and_the_schedule_fails_to_start()
    {
        GameObject target = new GameObject("target");
        int calls = 0;
        Schedule.schedule(target, t => calls++);

        Player.Frames(3, Step);

        Assert.Contains("Error: No Instance", Logs);
        Assert.Contains(Logs, l => l.StartsWith("Exception: NullReferenceException"));
    }

    [Fact]
    public void J39_UpdateHelper_raises_its_events_each_frame_and_fixed_step()
    {
        UpdateHelper helper = new GameObject("helper").AddComponent<UpdateHelper>();
        helper.EnableFixedUpdate = true;
        helper.EnableLateUpdate = true;
        List<string> calls = new List<string>();
        helper.OnUpdate += (sender, delta) => { calls.Add("update " + delta); return true; };
        helper.OnFixedUpdate += (sender, delta) => { calls.Add("fixed " + delta); return true; };
        helper.OnLateUpdate += (sender, delta) => { calls.Add("late " + delta); return true; };

        // A 0.05 frame with a 0.02 fixed step runs two fixed updates (a third would need 0.06)
        // before Update and LateUpdate.
        Player.Frame(0.05f);

        Assert.Equal(new[] { "fixed 0.02", "fixed 0.02", "update 0.05", "late 0.05" }, calls);
    }

    [Fact]
    public void J39_UpdateHelper_only_updates_by_default_and_a_flag_turned_off_silences_it()
    {
        UpdateHelper helper = new GameObject("helper").AddComponent<UpdateHelper>();
        List<string> calls = new List<string>();
        helper.OnUpdate += (sender, delta) => { calls.Add("update"); return true; };
        helper.OnFixedUpdate += (sender, delta) => { calls.Add("fixed"); return true; };
        helper.OnLateUpdate += (sender, delta) => { calls.Add("late"); return true; };

        // Only OnUpdate fires by default; with it turned off the second frame adds nothing.
        Player.Frame(Step);
        helper.EnableUpdate = false;
        Player.Frame(Step);

        Assert.Equal(new[] { "update" }, calls);
    }
}
