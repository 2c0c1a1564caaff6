using DG.Tweening;
using UnityEngine;
using Xunit;

// Tween effects (J41) played by the DOTween replacement through the stand-in's frames.
public class TweenEffectTests : StandInTest
{
    // A quarter of Tween01's default 0.1 s step.
    const float Step = 0.025f;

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

        Player.Frames(4, Step);
        AssertPose(jitter.transform, 10f, 20.5f, 0.5f);
        Player.Frames(4, Step);
        AssertPose(jitter.transform, 10f, 20f, 0f);
        Player.Frames(2, Step);
        AssertPose(jitter.transform, 10f, 20.25f, 0.25f);

        jitter.StopAllTween();
        Player.Frames(8, Step);
        AssertPose(jitter.transform, 10f, 20.25f, 0.25f);
    }

    [Fact]
    public void J41_StopAllTween_leaves_the_two_stray_X_tweens_running_to_their_end()
    {
        Tween01 jitter = Jitter(true, true, false);
        Player.Frames(2, Step);
        jitter.StopAllTween();
        Player.Frames(4, Step);

        // The stray tween to the second X end (the rest x) is set last each frame.
        AssertPose(jitter.transform, 10f, 20.25f, 0f);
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

        Player.Frame(Step);

        Assert.Equal(20f + 0.5f * atQuarter, jitter.transform.localPosition.y, 3);
    }
}
