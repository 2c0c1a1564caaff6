/*
 * Checks two hint components that wait an idle interval, show themselves, play a clip on the
 * object's legacy Animation and hide again when that clip ends. The helpers build an inactive tip
 * with half-second clip assets, set its fields, hook its events into a shared list and only then
 * activate it, so the pose it wakes with is the prepared one. Each test advances time in
 * quarter-second frames and checks play state, local pose and the exact order of events.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Hint animations (J50 CircleTip, J51 FingerTip) played by the stand-in's legacy Animation,
// whose clips end by calling the event the tips add to them.
public class TipTests : StandInTest
{
    // Quarter-second frames: the clips below last two of them.
    const float Quarter = 0.25f;

    /// <summary>
    /// Tip events in the order they fire, e.g. "Setting", "Play HandClick", "AllFinish HandMove";
    /// xUnit builds a fresh test object per test, so the list starts empty.
    /// </summary>
    readonly List<string> m_Events = new List<string>();

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Compared within 1e-3 because poses are reached by interpolation and need not land on the
        // exact float.
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
    }

    // An inactive object at (10, 10) scaled 2 under board, with an Animation holding each named
    // clip (half a second long, from Resources/Tips); the tip's fields are set before it wakes.
    static GameObject Prepared(GameObject board, params string[] clips)
    {
        GameObject go = new GameObject("Tip");
        // Circle and Finger activate it only after adding the component and filling its fields.
        go.SetActive(false);
        go.transform.SetParent(board.transform, false);
        // This pose is what the tests expect back after each play, and scale 2 is the size shown
        // while playing.
        go.transform.localPosition = new Vector3(10f, 10f, 0f);
        go.transform.localScale = new Vector3(2f, 2f, 1f);
        Directory.CreateDirectory(Application.dataPath + "/Resources/Tips");
        Animation animation = go.AddComponent<Animation>();
        foreach (string clip in clips)
        {
            // Half a second is two Quarter frames; wrapMode Once lets the clip end instead of
            // looping.
            File.WriteAllText(Application.dataPath + "/Resources/Tips/" + clip + ".anim", "{\"length\": 0.5, \"wrapMode\": \"Once\"}");
            animation.AddClip(Resources.Load<AnimationClip>("Tips/" + clip), clip);
        }
        return go;
    }

    // The tip's clip is "Pulse", not the field's default name: the tip finishes whatever clip it plays.
    CircleTip Circle(GameObject board, string aniName = "Pulse")
    {
        GameObject go = Prepared(board, "Pulse");
        CircleTip tip = go.AddComponent<CircleTip>();
        // Set while the object is still inactive; an empty name is used to test the switched-off
        // loop.
        tip.m_aniName = aniName;
        tip.OnPlayFinish += (sender, clip) => m_Events.Add("Finish " + clip);
        go.SetActive(true);
        return tip;
    }

    static bool Playing(MonoBehaviour tip) { return tip.GetComponent<Animation>().isPlaying; }

    [Fact]
    public void J50_CircleTip_shows_and_plays_after_each_idle_interval_and_hides_when_its_clip_ends()
    {
        CircleTip tip = Circle(new GameObject("board"));
        Assert.Equal(Vector3.zero, tip.transform.localScale);

        // Eleven quarters (2.75 s) leave it idle; the twelfth brings the wait to 3 s, starts the
        // clip and restores scale 2.
        Player.Frames(11, Quarter);
        Assert.False(Playing(tip));
        Player.Frame(Quarter);
        Assert.True(Playing(tip));
        Near(new Vector3(2f, 2f, 1f), tip.transform.localScale);
        // Moved mid-play, so the next check shows that the clip's end puts the tip back where it
        // woke.
        tip.transform.localPosition = new Vector3(50f, 50f, 0f);
        Player.Frame(Quarter);

        Assert.False(Playing(tip));
        Near(Vector3.zero, tip.transform.localScale);
        Near(new Vector3(10f, 10f, 0f), tip.transform.localPosition);
        Assert.Equal(new[] { "Finish Pulse" }, m_Events);
        // The idle wait restarts after the finish, so another 3 s brings the next play.
        Player.Frames(12, Quarter);
        Assert.True(Playing(tip));
    }

    [Fact]
    public void J50_ActiveUpdate_and_Stop_switch_the_loop_and_a_single_play()
    {
        CircleTip tip = Circle(new GameObject("board"));
        tip.ActiveUpdate(false);
        Player.Frames(20, Quarter);
        Assert.False(Playing(tip));

        // The second argument true plays once at once even with the loop off; Stop() then halts it
        // and hides the tip without any finish event.
        tip.ActiveUpdate(false, true);
        Assert.True(Playing(tip));
        tip.Stop();
        Assert.False(Playing(tip));
        Near(Vector3.zero, tip.transform.localScale);
        tip.ActiveUpdate(true);
        Player.Frames(10, Quarter);
        // Ten quarters into the re-armed loop, Stop(false, false) leaves the idle timer running:
        // two more quarters make 3 s and the clip starts.
        tip.Stop(false, false);
        Player.Frames(2, Quarter);

        Assert.True(Playing(tip));
        Assert.Empty(m_Events);
    }

    [Fact]
    public void J50_An_empty_clip_name_turns_the_loop_off_and_plays_nothing()
    {
        CircleTip tip = Circle(new GameObject("board"), "");

        Player.Frames(20, Quarter);
        Near(Vector3.zero, tip.transform.localScale);
        // Forcing a play with an empty name only shows the tip at scale 2; no clip runs, so
        // nothing hides it or records a finish.
        tip.ActiveUpdate(true, true);
        Player.Frames(20, Quarter);

        Assert.False(Playing(tip));
        Near(new Vector3(2f, 2f, 1f), tip.transform.localScale);
        Assert.Empty(m_Events);
    }

    [Fact]
    public void J50_Tips_objects_decide_where_the_tip_plays_and_whether_it_can()
    {
        GameObject board = new GameObject("board");
        board.transform.position = new Vector3(100f, 0f, 0f);
        CircleTip tip = Circle(board);
        tip.m_moveToTipsObjectPlay = true;
        tip.m_useTipsObject = true;
        GameObject star = new GameObject("star");
        star.transform.position = new Vector3(130f, 40f, 0f);
        // The star is at world (130, 40); with the board at (100, 0) and no turn or scale that is
        // local (30, 40), where Play puts the tip.
        tip.m_tipsObjectList.Add(star);
        Assert.True(tip.CanPlay());

        tip.Play();
        Near(new Vector3(30f, 40f, 0f), tip.transform.localPosition);
        // Removing an unlisted object does nothing; removing the star empties the list, which
        // blocks playing while m_useTipsObject is on.
        tip.RemoveTipsObject(new GameObject("other"));
        tip.RemoveTipsObject(star);

        Assert.False(tip.CanPlay());
    }

    FingerTip Finger(GameObject board, FingerTip.GrounpType type, System.Action<FingerTip> design)
    {
        GameObject go = Prepared(board, "HandClick", "HandMove", "HandIn", "HandDisappear");
        go.AddComponent<UIPanel>();
        // The hand is the tip's first child; its position (5, -5) at wake is what a Single play
        // restores.
        UISprite hand = NGUITools.AddChild<UISprite>(go);
        hand.name = "Hand";
        hand.transform.localPosition = new Vector3(5f, -5f, 0f);
        FingerTip tip = go.AddComponent<FingerTip>();
        tip.m_grounpType = type;
        // A 1 s idle interval is four Quarter frames.
        tip.m_interval = 1f;
        tip.OnBeforePlaySetting += (sender, clip) => m_Events.Add("Setting");
        tip.OnBeforePlay += (sender, clip) => m_Events.Add("Play " + clip);
        tip.OnPlayFinish += (sender, clip) => m_Events.Add("Finish " + clip);
        tip.OnAllPlayFinish += (sender, clip) => m_Events.Add("AllFinish " + clip);
        design(tip);
        go.SetActive(true);
        return tip;
    }

    static GameObject Target(GameObject board, float x, float y)
    {
        GameObject go = new GameObject("target");
        go.transform.SetParent(board.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    [Fact]
    public void J51_FingerTip_plays_its_list_moving_to_each_target_and_fading_the_hand_then_rearms()
    {
        GameObject board = new GameObject("board");
        FingerTip tip = Finger(board, FingerTip.GrounpType.PlayList, t => t.m_moveList = new List<FingerTip.MoveToGameObject>
        {
            new FingerTip.MoveToGameObject { go = Target(board, 100f, 0f), clipName = "HandClick", finishGo = Target(board, 200f, 0f), finishTime = 0.5f, fadeOutHandTime = 0.25f },
            new FingerTip.MoveToGameObject { go = Target(board, 0f, 100f), time = 0.5f, clipName = "HandMove" },
        });
        UISprite hand = tip.transform.GetChild(0).GetComponent<UISprite>();

        // After the 1 s interval the tip already stands on the first target, playing HandClick.
        Player.Frames(4, Quarter);
        Near(new Vector3(100f, 0f, 0f), tip.transform.localPosition);
        Assert.True(Playing(tip));
        // Three quarters later it has reached the finish target; one more fades the hand's alpha
        // to 0.
        Player.Frames(3, Quarter);
        Near(new Vector3(200f, 0f, 0f), tip.transform.localPosition);
        Player.Frame(Quarter);
        Assert.Equal(0f, hand.alpha);
        // Two quarters later it stands on the second target playing HandMove; one more ends the
        // list back at the wake pose, hidden.
        Player.Frames(2, Quarter);
        Near(new Vector3(0f, 100f, 0f), tip.transform.localPosition);
        Assert.True(Playing(tip));
        Player.Frame(Quarter);
        Near(new Vector3(10f, 10f, 0f), tip.transform.localPosition);
        Near(Vector3.zero, tip.transform.localScale);
        // AllFinish comes before the last clip's own Finish and carries that clip's name.
        Assert.Equal(new[] { "Setting", "Play HandClick", "Finish HandClick", "AllFinish HandMove", "Finish HandMove" }, m_Events);

        Player.Frames(4, Quarter);
        Assert.True(Playing(tip));
    }

    [Theory]
    [InlineData("HandClick", true)]
    [InlineData("", false)]
    public void J51_Single_plays_its_named_clip_each_interval_and_an_empty_name_stops_the_loop(string aniName, bool plays)
    {
        GameObject board = new GameObject("board");
        FingerTip tip = Finger(board, FingerTip.GrounpType.Single, t => t.m_aniName = aniName);
        tip.transform.GetChild(0).localPosition = new Vector3(70f, 70f, 0f);

        Player.Frames(4, Quarter);
        // With a name, the clip starts at 1 s and its end restores the hand and hides the tip;
        // with an empty name nothing plays and the hand stays at (70, 70).
        Assert.Equal(plays, Playing(tip));
        Player.Frame(Quarter);

        Assert.Equal(plays ? new[] { "Setting", "Play HandClick", "Finish HandClick" } : new string[0], m_Events);
        Near(plays ? new Vector3(5f, -5f, 0f) : new Vector3(70f, 70f, 0f), tip.transform.GetChild(0).localPosition);
        Near(Vector3.zero, tip.transform.localScale);
    }

    [Fact]
    public void J51_SequeneGroup_plays_its_clips_in_order_moving_after_a_clip_with_a_target()
    {
        GameObject board = new GameObject("board");
        FingerTip tip = Finger(board, FingerTip.GrounpType.SequeneGroup, t =>
        {
            // The move entry's clipName ties the travel to (100, 50) to HandIn, which plays before
            // HandClick.
            t.m_nameList = new List<string> { "HandIn", "HandClick" };
            t.m_moveList = new List<FingerTip.MoveToGameObject>
            {
                new FingerTip.MoveToGameObject { go = Target(board, 100f, 50f), time = 0.5f, clipName = "HandIn" },
            };
        });
        // Moved after wake; the first play returns the tip to (10, 10).
        tip.transform.localPosition = new Vector3(-40f, 0f, 0f);

        Player.Frames(4, Quarter);
        Near(new Vector3(10f, 10f, 0f), tip.transform.localPosition);
        Player.Frames(3, Quarter);
        Near(new Vector3(100f, 50f, 0f), tip.transform.localPosition);
        Assert.True(Playing(tip));
        Player.Frame(Quarter);

        Near(new Vector3(10f, 10f, 0f), tip.transform.localPosition);
        Near(Vector3.zero, tip.transform.localScale);
        // Only the first clip raises Setting and Play, and this group raises no AllFinish.
        Assert.Equal(new[] { "Setting", "Play HandIn", "Finish HandIn", "Finish HandClick" }, m_Events);
    }

    [Theory]
    [InlineData(FingerTip.GrounpType.RandomGroup, "HandClick")]
    [InlineData(FingerTip.GrounpType.SequeneGroup, "")]
    public void J51_RandomGroup_plays_a_clip_of_its_list_and_a_group_without_names_stops_its_loop(FingerTip.GrounpType type, string name)
    {
        FingerTip tip = Finger(new GameObject("board"), type, t => t.m_nameList = name == "" ? new List<string>() : new List<string> { name });

        Player.Frames(4, Quarter);
        Assert.Equal(name != "", Playing(tip));
        Player.Frame(Quarter);

        Assert.Equal(name == "" ? new string[0] : new[] { "Setting", "Play HandClick", "Finish HandClick" }, m_Events);
        Near(Vector3.zero, tip.transform.localScale);
    }

    // Each tip adds its finish event to the shared clips once only, so a clip's end finishes once.
    [Fact]
    public void J50_J51_Tips_sharing_their_clips_finish_each_clip_end_once()
    {
        GameObject board = new GameObject("board");
        CircleTip circle = Circle(board);
        Circle(board);
        Assert.Single(circle.GetComponent<Animation>().GetClip("Pulse").events);
        // A Single finger with an empty name plays nothing, so only the PlayList finger below
        // plays HandClick and its one clip end must give one entry.
        Finger(board, FingerTip.GrounpType.Single, t => t.m_aniName = "");
        Finger(board, FingerTip.GrounpType.PlayList, t => t.m_moveList = new List<FingerTip.MoveToGameObject>
        {
            new FingerTip.MoveToGameObject { clipName = "HandClick", finishGo = Target(board, 200f, 0f), finishTime = 0.5f },
        });

        Player.Frames(8, Quarter);

        Assert.Single(m_Events, "Finish HandClick");
    }

    [Fact]
    public void J51_CanPlay_needs_tips_objects_and_no_drag_unless_drag_tips_are_on()
    {
        FingerTip tip = Finger(new GameObject("board"), FingerTip.GrounpType.Single, t => t.m_useTipsObject = true);
        // An empty tips list blocks playing; a listed object allows it; a drag blocks it again
        // unless m_dragTips is set; removing the last object blocks it.
        Assert.False(tip.CanPlay());
        tip.m_tipsObjectList = new List<GameObject> { new GameObject("star") };
        Assert.True(tip.CanPlay());

        tip.m_isDrag = true;
        Assert.False(tip.CanPlay());
        tip.m_dragTips = true;
        Assert.True(tip.CanPlay());
        tip.RemoveTipsObject(tip.m_tipsObjectList[0]);
        Assert.False(tip.CanPlay());
    }

    [Fact]
    public void J51_Set_objects_ignore_a_null_object_or_an_index_past_the_list()
    {
        FingerTip tip = Finger(new GameObject("board"), FingerTip.GrounpType.PlayList, t => t.m_moveList = new List<FingerTip.MoveToGameObject> { new FingerTip.MoveToGameObject() });
        GameObject target = new GameObject("target");

        // A null object and index 1 in a one-entry list are ignored; index 0 sets go and finishGo.
        tip.SetMoveToObject(null, 0);
        tip.SetMoveToObject(target, 1);
        tip.SetFinishObject(target, 1);
        Assert.Null(tip.m_moveList[0].go);
        tip.SetMoveToObject(target, 0);
        tip.SetFinishObject(target, 0);

        Assert.Same(target, tip.m_moveList[0].go);
        Assert.Same(target, tip.m_moveList[0].finishGo);
    }
}
