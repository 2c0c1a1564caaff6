using System;
using System.IO;
using DG.Tweening;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Tween effects (J22, J40-J45) played by the DOTween replacement through the stand-in's frames.
public class TweenEffectTests : StandInTest
{
    // A quarter of Tween01's default 0.1 s step.
    const float Step = 0.025f;

    /// <summary>
    /// Rests at (10, 20) with no turn; the flags choose which of X movement, Y movement and Z
    /// rotation run.
    /// </summary>
    static Tween01 Jitter(bool x, bool y, bool z)
    {
        GameObject go = new GameObject("jitter");
        go.transform.localPosition = new Vector3(10f, 20f, 0f);
        Tween01 jitter = go.AddComponent<Tween01>();
        jitter.m_XMoveOpen = x;
        jitter.m_YMoveOpen = y;
        jitter.m_ZRotationOpen = z;
        return jitter;
    }

    /// <summary>
    /// Z is read in 0..360, so angles above 180 are shifted down: 359.5 compares as -0.5. All three
    /// values are matched to three decimal places.
    /// </summary>
    static void AssertPose(Transform t, float x, float y, float zAngle)
    {
        float z = t.localEulerAngles.z;
        Assert.Equal(x, t.localPosition.x, 3);
        Assert.Equal(y, t.localPosition.y, 3);
        Assert.Equal(zAngle, z > 180f ? z - 360f : z, 3);
    }

    [Fact]
    public void J41_Tween01_jitters_around_its_rest_pose_in_endless_rounds_until_stopped()
    {
        Tween01 jitter = Jitter(false, true, true);

        // Four steps (0.1 s) reach the far end of the swing, +0.5 on Y and +0.5 degrees on Z; four
        // more return to rest; two more are halfway, 0.25.
        Player.Frames(4, Step);
        AssertPose(jitter.transform, 10f, 20.5f, 0.5f);
        Player.Frames(4, Step);
        AssertPose(jitter.transform, 10f, 20f, 0f);
        Player.Frames(2, Step);
        AssertPose(jitter.transform, 10f, 20.25f, 0.25f);

        // Stopping freezes the pose where it is instead of returning to rest.
        jitter.StopAllTween();
        Player.Frames(8, Step);
        AssertPose(jitter.transform, 10f, 20.25f, 0.25f);
    }

    [Fact]
    public void J41_StopAllTween_stops_the_X_jitter_too()
    {
        Tween01 jitter = Jitter(true, true, false);
        Player.Frames(2, Step);
        jitter.StopAllTween();
        Player.Frames(4, Step);

        // Two steps left X at 10.75 and Y at 20.25, and neither moves after the stop.
        AssertPose(jitter.transform, 10.75f, 20.25f, 0f);
    }

    [Theory]
    [InlineData(Ease.Linear, 0.25f)]
    [InlineData(Ease.InSine, 0.07612f)]
    [InlineData(Ease.InOutSine, 0.14645f)]
    [InlineData(Ease.OutBack, 0.81741f)]
    [InlineData(Ease.InBounce, 0.02734f)]
    public void J41_Each_step_follows_its_ease(Ease ease, float atQuarter)
    {
        Tween01 jitter = Jitter(false, true, false);
        jitter.m_YEase = ease;

        // One Step is a quarter of the 0.5 swing, so y = 20 + 0.5 × ease(0.25): Linear gives
        // 20.125, InSine 1 − cos(π/8) ≈ 0.07612, InOutSine (1 − cos(π/4)) / 2 ≈ 0.14645.
        Player.Frame(Step);

        Assert.Equal(20f + 0.5f * atQuarter, jitter.transform.localPosition.y, 3);
    }

    // An eighth of a second: the fades below start and end on whole frames.
    const float Eighth = 0.125f;

    static UISprite Sprite(float alpha)
    {
        UISprite sprite = new GameObject("sprite").AddComponent<UISprite>();
        sprite.alpha = alpha;
        return sprite;
    }

    [Fact]
    public void J22_Config_tables_set_in_a_prefab_give_tween_settings_by_name_and_index()
    {
        Directory.CreateDirectory(Application.dataPath + "/Resources");
        // The prefab is a JSON file under Resources; instantiating it yields one object with both
        // config components filled from their lists.
        File.WriteAllText(Application.dataPath + "/Resources/TweenConfigs.prefab", @"{""name"": ""TweenConfigs"", ""components"": [
            {""type"": ""ToLuaGameConfigList"", ""m_configList"": [
                {""name"": ""jump"", ""index"": 0, ""tweenTime"": 0.5, ""tweenEase"": ""OutBack""},
                {""name"": ""fall"", ""index"": 1, ""tweenTime"": 0.8, ""tweenDelayTime"": 0.2, ""tweenEase"": ""InQuad""}]},
            {""type"": ""TweenConfigArray"", ""m_configArray"": [{""time"": 0.3, ""ease"": ""InSine"", ""delay"": 0.1}]}]}");
        GameObject go = (GameObject)Object.Instantiate(Resources.Load<GameObject>("TweenConfigs"));
        ToLuaGameConfigList list = go.GetComponent<ToLuaGameConfigList>();

        // By name "fall" gives InQuad with a 0.2 s delay; index 0 gives "jump"; the array's first
        // entry gives InSine.
        Assert.Equal(Ease.InQuad, list.GetFromName("fall").TweenEase);
        Assert.Equal(0.2f, list.GetFromName("fall").TweenDelayTime);
        Assert.Equal("jump", list.GetFromIndex(0).Name);
        Assert.Equal(Ease.InSine, go.GetComponent<TweenConfigArray>().GetFromArray(0).ease);
    }

    [Fact]
    public void J22_Unknown_names_and_indices_give_null_but_only_the_list_checks_negative_ones()
    {
        GameObject go = new GameObject("configs");
        ToLuaGameConfigList list = go.AddComponent<ToLuaGameConfigList>();
        list.m_configList.Add(new ToLuaGameConfig { name = "jump" });
        TweenConfigArray array = go.AddComponent<TweenConfigArray>();

        // An array component whose array was never assigned gives null even for index 0.
        Assert.Null(array.GetFromArray(0));
        array.m_configArray = new[] { new TweenConfig() };
        // With one entry each, an unknown name or index 1 gives null, and the list also gives null
        // for -1, while the array's lookup throws IndexOutOfRangeException for -1.
        Assert.Null(list.GetFromName("fall"));
        Assert.Null(list.GetFromIndex(1));
        Assert.Null(list.GetFromIndex(-1));
        Assert.Null(array.GetFromArray(1));
        Assert.Throws<IndexOutOfRangeException>(() => array.GetFromArray(-1));
    }

    [Theory]
    [InlineData(EyeBlink.BlinkCate.blinkClose, 0f, 1f)]
    [InlineData(EyeBlink.BlinkCate.blinkOpen, 1f, 0f)]
    public void J40_EyeBlink_fades_to_the_other_alpha_and_back_after_each_interval(EyeBlink.BlinkCate cate, float rest, float blink)
    {
        // Starts at 0.5, between both alphas, to show the blinker sets its rest alpha itself.
        UISprite eye = Sprite(0.5f);
        EyeBlink blinker = eye.gameObject.AddComponent<EyeBlink>();
        blinker.blinkCate = cate;
        blinker.m_intervalMin = blinker.m_intervalMax = 1f;
        blinker.m_tweenMin = blinker.m_tweenMax = 0.5f;

        // After the first 1 s the alpha is at rest; two eighths later at the blink alpha; two more
        // back at rest; 1.25 s later (the next wait plus a fade) at the blink alpha again.
        Player.Frames(8, Eighth);
        Assert.Equal(rest, eye.alpha);
        Player.Frames(2, Eighth);
        Assert.Equal(blink, eye.alpha, 3);
        Player.Frames(2, Eighth);
        Assert.Equal(rest, eye.alpha, 3);
        Player.Frames(10, Eighth);
        Assert.Equal(blink, eye.alpha, 3);
    }

    [Theory]
    [InlineData(-3f, -1f, 0f, 0f)]
    [InlineData(8f, 3f, 3f, 8f)]
    [InlineData(-2f, 4f, 0f, 4f)]
    public void NumberRange_clamps_negative_bounds_to_zero_and_takes_either_order(float a, float b, float min, float max)
    {
        // Negative bounds become 0 and either order works: (-3, -1) gives 0..0, (8, 3) gives 3..8,
        // (-2, 4) gives 0..4; all fifty draws must fall inside.
        GameUtils.NumberRange range = new GameUtils.NumberRange(a, b);
        for (int i = 0; i < 50; i++)
            Assert.InRange(range.Get(), min, max);
    }

    static Tween02 Flicker(UISprite sprite)
    {
        Tween02 flicker = sprite.gameObject.AddComponent<Tween02>();
        // A fixed 1 s wait and 0.25 s fades with random loop counts off, so the timing is
        // repeatable.
        flicker.m_alphaChangeInterval = new Vector2(1f, 1f);
        flicker.m_alphaChangeTime = new Vector2(0.25f, 0.25f);
        flicker.m_randomAlphaChangeLoops = false;
        return flicker;
    }

    [Fact]
    public void J42_Tween02_fades_its_sprite_out_and_back_after_its_interval_then_again_in_its_tint()
    {
        UISprite star = Sprite(1f);
        // A red tint with full alpha: the fades must change alpha only and keep the RGB.
        star.color = new Color(1f, 0f, 0f, 1f);
        Flicker(star);

        // Eleven eighths in, the sprite is faded out; two more restore alpha 1; after the next
        // wait and fade it is out again, still red.
        Player.Frames(11, Eighth);
        Assert.Equal(new Color(1f, 0f, 0f, 0f), star.color);
        Player.Frames(2, Eighth);
        Assert.Equal(new Color(1f, 0f, 0f, 1f), star.color);
        Player.Frames(10, Eighth);
        Assert.Equal(new Color(1f, 0f, 0f, 0f), star.color);
    }

    // Stopped during a fade (frame 10) or while the next one waits (frame 4).
    [Theory]
    [InlineData(10, 0.25f)]
    [InlineData(4, 1f)]
    public void J42_StopAllTween_ends_the_blinking_for_good(int frames, float alpha)
    {
        UISprite star = Sprite(1f);
        Tween02 flicker = Flicker(star);
        Player.Frames(frames, Eighth);

        // The alpha then stays where it was for forty eighths, five seconds or several full
        // intervals.
        flicker.StopAllTween();
        for (int i = 0; i < 40; i++)
        {
            Player.Frame(Eighth);
            Assert.Equal(alpha, star.alpha, 3);
        }
    }

    [Fact]
    public void J42_Without_a_widget_StartTween_schedules_nothing_until_the_cached_lookup_is_reloaded()
    {
        GameObject go = new GameObject("star");
        Tween02 flicker = go.AddComponent<Tween02>();
        // A zero interval, so any fade that gets scheduled starts at once.
        flicker.m_alphaChangeInterval = Vector2.zero;
        Player.Frames(4, Eighth);
        // The sprite arrives after the component has already looked for a widget.
        UISprite star = go.AddComponent<UISprite>();

        // StartTween still finds nothing, so two eighths later the alpha is untouched at 1.
        flicker.StartTween();
        Player.Frames(2, Eighth);
        Assert.Equal(1f, star.alpha);
        // IsHaveColor(true) looks again and finds the sprite; the next StartTween then starts a
        // fade that lowers the alpha within two eighths.
        Assert.True(flicker.IsHaveColor(true));
        flicker.StartTween();
        Player.Frames(2, Eighth);
        Assert.True(star.alpha < 1f);
    }

    [Theory]
    [InlineData(8f, 3f, 3f, 8f)]
    [InlineData(-2f, -2f, 2f, 2f)]
    [InlineData(3f, -5f, 3f, 5f)]
    public void J42_Random_floats_take_absolute_bounds_in_either_order(float x, float y, float min, float max)
    {
        Tween02 flicker = new GameObject("star").AddComponent<Tween02>();
        // Bounds are taken as absolute values in either order: (8, 3) gives 3..8, (-2, -2) gives
        // 2, (3, -5) gives 3..5.
        for (int i = 0; i < 50; i++)
            Assert.InRange(flicker.GetRandomFloatNumber(new Vector2(x, y)), min, max);
    }

    [Theory]
    [InlineData(1.9f, 3.2f, 1, 3)]
    [InlineData(3f, 1f, 1, 3)]
    [InlineData(-2f, -2f, 2, 2)]
    public void J42_Random_ints_truncate_absolute_bounds_and_include_both(float x, float y, int min, int max)
    {
        Tween02 flicker = new GameObject("star").AddComponent<Tween02>();
        bool sawMin = false, sawMax = false;
        for (int i = 0; i < 200; i++)
        {
            // Absolute bounds are truncated and both ends included: (1.9, 3.2) and (3, 1) give
            // 1..3, (-2, -2) gives 2; 200 draws over at most three values make missing an end
            // practically impossible.
            int n = flicker.GetRandomIntNumber(new Vector2(x, y));
            Assert.InRange(n, min, max);
            sawMin |= n == min;
            sawMax |= n == max;
        }
        Assert.True(sawMin && sawMax);
    }

    [Fact]
    public void J43_DoTweenVisibleAlpha_shows_and_hides_a_widget_at_fixed_intervals_for_its_loops()
    {
        UISprite sign = Sprite(0f);
        GameShared.DoTweenVisibleAlpha(sign.gameObject, 0.5f, 0.25f, 1f, 0f, 2);

        // The alpha jumps instead of fading: 0 for 0.5 s, 1 at 0.5 s, 0 again 0.25 s later, 1
        // after another 0.5 s, and 0 for good once both loops are done.
        Player.Frames(3, Eighth);
        Assert.Equal(0f, sign.alpha);
        Player.Frame(Eighth);
        Assert.Equal(1f, sign.alpha);
        Player.Frames(2, Eighth);
        Assert.Equal(0f, sign.alpha);
        Player.Frames(4, Eighth);
        Assert.Equal(1f, sign.alpha);
        Player.Frames(20, Eighth);
        Assert.Equal(0f, sign.alpha);
    }

    // Rounds of showing the widget (alpha up to 1) over 20 s.
    static int Rounds(UIWidget w)
    {
        // Counts each rise of the alpha to 1 over 160 eighths (20 s), so a widget held at 1 counts
        // only once.
        int rounds = 0;
        bool shown = false;
        for (int i = 0; i < 160; i++)
        {
            Player.Frame(Eighth);
            if (w.alpha > 0.999f && !shown) rounds++;
            shown = w.alpha > 0.999f;
        }
        return rounds;
    }

    // The plain form plays loop rounds; the 1st and 2nd forms play one round and then loop more.
    [Theory]
    [InlineData(0, 2, 2)]
    [InlineData(1, 2, 3)]
    [InlineData(2, 2, 3)]
    [InlineData(1, -1, 20)]
    public void J43_Loop_counts_differ_between_the_plain_form_and_the_random_ones(int form, int loop, int rounds)
    {
        UITexture tex = new GameObject("sign").AddComponent<UITexture>();
        tex.alpha = 0f;
        GameUtils.NumberRange half = new GameUtils.NumberRange(0.5f, 0.5f);
        if (form == 0) GameShared.DoTweenVisibleAlpha(tex.gameObject, 0.5f, 0.5f, 1f, 0f, loop);
        else if (form == 1) GameShared.DoTweenVisibleAlpha1st(tex.gameObject, half, half, 1f, 0f, loop);
        else GameShared.DoTweenVisibleAlpha2nd(tex.gameObject, half, new GameUtils.NumberRange(0.25f, 0.25f), 1f, 0f, loop);

        // With loop 2 the plain form shows twice and the other two forms three times; with loop -1
        // the 1st form shows once a second, 20 rounds in 20 s.
        Assert.Equal(rounds, Rounds(tex));
    }

    [Fact]
    public void J40_J43_A_null_or_bare_object_is_left_alone()
    {
        GameObject bare = new GameObject("bare");
        bare.AddComponent<EyeBlink>();
        GameShared.DoTweenVisibleAlpha(null, 1f, 1f);
        GameShared.DoTweenVisibleAlpha1st(null, new GameUtils.NumberRange(1f, 1f), new GameUtils.NumberRange(1f, 1f));
        GameShared.DoTweenVisibleAlpha2nd(bare, new GameUtils.NumberRange(1f, 1f), new GameUtils.NumberRange(1f, 1f));

        // Five seconds with an EyeBlink on a bare object and the helpers given null or a bare
        // object must log nothing.
        Player.Frames(40, Eighth);

        Assert.Empty(Logs);
    }

    // A piece under a turned parent, with a widget on it and one below.
    static TransformUtil Piece(out UISprite body, out UISprite eye)
    {
        GameObject parent = new GameObject("board");
        // The parent's 30 degree turn must not leak into the saved local pose.
        parent.transform.localEulerAngles = new Vector3(0f, 0f, 30f);
        body = new GameObject("piece").AddComponent<UISprite>();
        body.transform.SetParent(parent.transform, false);
        body.transform.localPosition = new Vector3(10f, 20f, 0f);
        body.transform.localEulerAngles = new Vector3(0f, 0f, 15f);
        body.transform.localScale = new Vector3(2f, 2f, 1f);
        body.depth = 3;
        eye = NGUITools.AddChild<UISprite>(body.gameObject);
        eye.depth = 4;
        // Added after pose and depths are set, so its Awake saves local (10, 20), 15 degrees,
        // scale 2 and depths 3 and 4.
        return body.gameObject.AddComponent<TransformUtil>();
    }

    static void Disturb(Transform t)
    {
        t.localPosition = new Vector3(50f, -5f, 0f);
        t.localEulerAngles = new Vector3(0f, 0f, 90f);
        t.localScale = new Vector3(3f, 1f, 1f);
    }

    static void AssertSavedPose(Transform t)
    {
        Assert.Equal(new Vector3(10f, 20f, 0f), t.localPosition);
        Assert.Equal(15f, t.localEulerAngles.z, 3);
        Assert.Equal(new Vector3(2f, 2f, 1f), t.localScale);
    }

    [Fact]
    public void J44_TransformUtil_restores_the_pose_and_widget_depths_it_saved_on_Awake()
    {
        UISprite body, eye;
        TransformUtil util = Piece(out body, out eye);
        Assert.Equal(0, util.IsTransformDifferent2Saved());

        Disturb(util.transform);
        body.depth = 9;
        eye.depth = 10;
        // With position, rotation and scale all changed the result is 9; the depth changes don't
        // affect it.
        Assert.Equal(9, util.IsTransformDifferent2Saved());
        int done = 0;
        // A duration of 0 restores at once: the callback has run before the call returns, and
        // depths 9 and 10 go back to 3 and 4.
        util.RestoreSavedTransform(0, true, true, () => done++);
        Assert.Equal(1, done);

        AssertSavedPose(util.transform);
        Assert.Equal(3, body.depth);
        Assert.Equal(4, eye.depth);
        Assert.Equal(0, util.IsTransformDifferent2Saved());
    }

    [Fact]
    public void J44_Restoring_over_time_moves_then_scales_then_turns_back_to_the_saved_pose()
    {
        UISprite body, eye;
        TransformUtil util = Piece(out body, out eye);
        Disturb(util.transform);

        int done = 0;
        util.RestoreSavedTransform(0.25f, true, true, () => done++);
        Player.Frames(2, Eighth);
        // After the first 0.25 s only position is back (8); after the next scale is too (3); after
        // the third the rotation is restored and the callback has run once.
        Assert.Equal(3 + 5, util.IsTransformDifferent2Saved());
        Player.Frames(2, Eighth);
        Assert.Equal(3, util.IsTransformDifferent2Saved());
        Assert.Equal(0, done);
        Player.Frames(2, Eighth);
        AssertSavedPose(util.transform);
        Assert.Equal(1, done);
    }

    [Fact]
    public void J44_ScaleAnimationFromSave_pulses_relative_to_the_saved_scale()
    {
        UISprite body, eye;
        TransformUtil util = Piece(out body, out eye);

        util.ScaleAnimationFromSave(new Vector3(1.5f, 1.5f, 1f), Vector3.one, 0.25f, 0.25f);
        Player.Frames(2, Eighth);
        // Scales to 1.5 times the saved scale over 0.25 s, then back to 1 times: 2, then 3, then
        // 2.
        Assert.Equal(new Vector3(3f, 3f, 1f), util.transform.localScale);
        Player.Frames(2, Eighth);
        Assert.Equal(new Vector3(2f, 2f, 1f), util.transform.localScale);
    }

    [Fact]
    public void J44_Saved_depths_are_kept_per_object_and_an_unsaved_one_reads_as_the_error_value()
    {
        UISprite body, eye;
        TransformUtil util = Piece(out body, out eye);
        GameObject stranger = new GameObject("stranger");

        Assert.Equal(4, util.GetSavedDepth(eye.gameObject));
        // Awake saved the eye's depth 4; an object never saved, or null, reads as s_depthErr.
        Assert.Equal(TransformUtil.s_depthErr, util.GetSavedDepth(stranger));
        Assert.Equal(TransformUtil.s_depthErr, util.GetSavedDepth(null));
        eye.depth = 7;
        util.SetSavedDepth(eye.gameObject);
        // The eye's current depth 7 is saved, and a depth can be stored even for an object outside
        // the piece.
        util.SetSavedDepth(stranger, 5);
        eye.depth = 1;
        // Restoring from the piece's root reaches the child eye and sets it back to 7.
        util.RestoreSavedDepth(util.gameObject);

        Assert.Equal(7, eye.depth);
        Assert.Equal(5, util.GetSavedDepth(stranger));
    }

    [Fact]
    public void J45_RigidBodyRotaion_turns_its_body_by_its_speed_each_physics_step()
    {
        GameObject wheel = new GameObject("wheel");
        wheel.AddComponent<Rigidbody2D>();
        RigidBodyRotaion spin = wheel.AddComponent<RigidBodyRotaion>();
        spin.mEnableUpdate = true;

        Player.Frame(0.1f);
        // Enabled before the first frame, the wheel turns at the default speed: 10 degrees in a
        // 0.1 s frame, 100 per second.
        Assert.Equal(10f, wheel.transform.localEulerAngles.z, 3);
        spin.EnableUpdate(true, 50f);
        Player.Frame(0.1f);
        // At speed 50 a 0.1 s frame adds 5 degrees, reaching 15; switching off leaves it there.
        Assert.Equal(15f, wheel.transform.localEulerAngles.z, 3);
        spin.EnableUpdate(false);
        Player.Frame(0.1f);
        Assert.Equal(15f, wheel.transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void J45_Without_a_Rigidbody2D_nothing_turns()
    {
        RigidBodyRotaion spin = new GameObject("wheel").AddComponent<RigidBodyRotaion>();
        spin.EnableUpdate(true);

        Player.Frame(0.1f);

        // Enabled, but without a Rigidbody2D the rotation stays identity.
        Assert.Equal(Quaternion.identity, spin.transform.localRotation);
    }
}
