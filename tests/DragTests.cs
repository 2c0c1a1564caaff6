/*
 * Drives DragObject, GameUtils' drag switches, FollowTouch and FollowTouchControl with touches fed
 * through Player (BeginTouch, MoveTouch, EndTouch), steps frames, then reads transforms, widget
 * depths and an event log. Toy builds a sprite whose seven DragObject events all report to On. On
 * appends to the shared m_Events and answers true only for the event named in m_Suppress, so a
 * test can hold back one default reaction. Each test builds its own objects under UiRoot(). A
 * touch at UiPoint(x, y) shows up as localPosition (x, y) on these widgets, so the checks compare
 * touch and position directly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Drag objects and touch followers (J46-J49) under touches given to the stand-in's Input and
// dispatched by UICamera.
public class DragTests : StandInTest
{
    /// <summary>
    /// Ordered record of the DragObject events seen so far. On collapses back-to-back repeats, so
    /// the many Moving calls of one drag show up once and a whole run can be compared with
    /// Assert.Equal.
    /// </summary>
    readonly List<string> m_Events = new List<string>();
    /// <summary>
    /// Name of the event whose handler answers true. Left null, every handler answers false; only
    /// its value at the moment an event fires matters.
    /// </summary>
    string m_Suppress;

    // Notes an event (once for a run of the same) and answers true to the one named by m_Suppress.
    bool On(string e)
    {
        // Only the last entry is compared, so a name is collapsed just when it repeats without a
        // break: Moving, Moving, MoveEnd records two entries, while Moving, MoveEnd, Moving would
        // record three.
        if (m_Events.Count == 0 || m_Events[m_Events.Count - 1] != e) m_Events.Add(e);
        // This answer becomes the handler's return value, which DragObject takes as a request to
        // hold back its own reaction to that event (the lift, the follow or the return, as the J46
        // theory shows).
        return e == m_Suppress;
    }

    // A 100x100 sprite at the UI's centre (depth 1, a 2-deep eye on it) made draggable.
    DragObject Toy(GameObject root)
    {
        // AddChild puts the body under root at its centre. Depths 1 and 2 let J46 check that the
        // lift raises the body and its child together (to 2 and 3) and that the release lowers the
        // body back to 1. No collider is added here, yet the J47 tests find a BoxCollider on the
        // body.
        UISprite body = NGUITools.AddChild<UISprite>(root);
        body.depth = 1;
        NGUITools.AddChild<UISprite>(body.gameObject).depth = 2;
        DragObject toy = body.gameObject.AddComponent<DragObject>();
        // Every handler goes through On, so each event is both logged and answerable; OnMoving's
        // second argument is ignored here.
        toy.OnTouchBegin += s => On("TouchBegin");
        toy.OnMoveBegin += s => On("MoveBegin");
        toy.OnMoving += (s, d) => On("Moving");
        toy.OnMoveEnd += s => On("MoveEnd");
        toy.OnTouchEnd += s => On("TouchEnd");
        toy.OnClick += s => On("Click");
        toy.OnGoBack += s => On("GoBack");
        return toy;
    }

    /// <summary>
    /// Compares by distance with a 0.001 tolerance, so float noise from tweening or camera maths
    /// does not fail positions that are meant to be exact.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
    }

    /// <summary>
    /// Reads only the body's depth; the child's depth is read on its own where it matters.
    /// </summary>
    static int Depth(DragObject toy) { return toy.GetComponent<UISprite>().depth; }

    /// <summary>
    /// Full press cycle. Ten frames after the press the body is lifted 20, scaled by 1.05 and drawn
    /// one depth higher along with its child. A move puts it right under the touch at (200, 100),
    /// without the 20 lift added. The release sends it back: partway after ten frames, home after
    /// twenty, with scale and depth restored. The log must show each event once, in this order.
    /// </summary>
    [Fact]
    public void J46_DragObject_lifts_follows_the_touch_and_springs_back_with_its_events()
    {
        DragObject toy = Toy(UiRoot());

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frames(10);
        Near(new Vector3(0f, 20f, 0f), toy.transform.localPosition);
        Near(new Vector3(1.05f, 1.05f, 1f), toy.transform.localScale);
        Assert.Equal(2, Depth(toy));
        Assert.Equal(3, toy.transform.GetChild(0).GetComponent<UISprite>().depth);

        Player.MoveTouch(0, UiPoint(200f, 100f));
        Player.Frame();
        // One frame is enough: the plain (non-smooth) follow snaps to the touch instead of easing.
        Near(new Vector3(200f, 100f, 0f), toy.transform.localPosition);
        Player.EndTouch(0);
        Player.Frames(10);
        // Strictly between the two ends, so the return is animated over several frames and is not
        // a jump.
        Assert.InRange(toy.transform.localPosition.x, 1f, 199f);
        Player.Frames(10);

        Near(Vector3.zero, toy.transform.localPosition);
        Near(Vector3.one, toy.transform.localScale);
        Assert.Equal(1, Depth(toy));
        Assert.Equal(new[] { "TouchBegin", "MoveBegin", "Moving", "MoveEnd", "TouchEnd", "Click", "GoBack" }, m_Events);
    }

    // The handler returning true keeps back the lift (20 up), the move to the touch or the
    // return of the position (the scale still returns).
    [Theory]
    [InlineData("TouchBegin", 0f, 200f, 0f)]
    [InlineData("Moving", 20f, 0f, 0f)]
    [InlineData("TouchEnd", 20f, 200f, 200f)]
    public void J46_A_handler_returning_true_holds_back_the_lift_the_move_or_the_return(string suppress, float liftY, float dragX, float restX)
    {
        // Rows traced. Suppressing TouchBegin leaves y at 0 but still drags to x 200 and returns
        // to 0. Suppressing Moving lifts to 20 but keeps x at 0 through the move. Suppressing
        // TouchEnd lifts and drags, but leaves x at 200 after 30 frames. In every row the scale
        // comes back to one.
        m_Suppress = suppress;
        DragObject toy = Toy(UiRoot());

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frames(10);
        Assert.Equal(liftY, toy.transform.localPosition.y, 3);
        Player.MoveTouch(0, UiPoint(200f, 100f));
        Player.Frame();
        Assert.Equal(dragX, toy.transform.localPosition.x, 3);
        Player.EndTouch(0);
        Player.Frames(30);

        Assert.Equal(restX, toy.transform.localPosition.x, 3);
        Near(Vector3.one, toy.transform.localScale);
        // GoBack is logged even when the TouchEnd handler kept the position, so the event does not
        // depend on the object actually moving home.
        Assert.Contains("GoBack", m_Events);
    }

    /// <summary>
    /// CanDragMove false keeps the 100 by 100 body at the centre, so only the release point decides
    /// the click. Releases at 0 and 45 are within its half-width of 50; one at 60 is outside.
    /// TouchEnd is raised in every case.
    /// </summary>
    [Theory]
    [InlineData(0f, true)]
    [InlineData(45f, true)]
    [InlineData(60f, false)]
    public void J46_A_click_counts_only_where_the_release_still_hits_the_object(float releaseX, bool clicked)
    {
        DragObject toy = Toy(UiRoot());
        toy.CanDragMove = false;

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(releaseX, 0f));
        Player.Frame();
        Player.EndTouch(0);
        Player.Frame();

        Assert.Equal(clicked, m_Events.Contains("Click"));
        Assert.Contains("TouchEnd", m_Events);
    }

    /// <summary>
    /// The first finger owns the object. A second touch landing on it at (10, 10) and sliding to
    /// 300 neither changes TouchID from 0 nor moves the body, while finger 0 still drags it to
    /// -200.
    /// </summary>
    [Fact]
    public void J46_A_second_finger_is_refused_while_the_first_holds_the_object()
    {
        DragObject toy = Toy(UiRoot());
        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.BeginTouch(1, UiPoint(10f, 10f));
        Player.Frame();

        Player.MoveTouch(1, UiPoint(300f, 10f));
        Player.Frame();
        Assert.Equal(0, toy.TouchID);
        Assert.InRange(toy.transform.localPosition.x, -0.001f, 0.001f);
        Player.MoveTouch(0, UiPoint(-200f, 0f));
        Player.Frame();
        Assert.Equal(-200f, toy.transform.localPosition.x, 3);
    }

    /// <summary>
    /// With the component disabled, the press, drag and release leave no trace: no logged event,
    /// IsTouched false, and the body still at the centre.
    /// </summary>
    [Fact]
    public void J46_A_disabled_DragObject_refuses_the_touch_and_gives_up_its_focus()
    {
        DragObject toy = Toy(UiRoot());
        toy.enabled = false;

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(200f, 0f));
        Player.Frame();
        Player.EndTouch(0);
        Player.Frames(30);

        Assert.Empty(m_Events);
        Assert.False(toy.IsTouched);
        Near(Vector3.zero, toy.transform.localPosition);
    }

    /// <summary>
    /// The drag to (0, 60) and one frame after release leave the body still near y 60 on its way
    /// home, so the new press at (0, 50) lands on it. With the flag off that press is taken
    /// (IsTouched) and IsGoback reads true, as it does once a return is over. With the flag on the
    /// press is refused and IsGoback stays false while the return runs.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void J46_PreventTouchWhenGoBack_refuses_a_press_while_the_object_returns(bool prevent)
    {
        DragObject toy = Toy(UiRoot());
        toy.PreventTouchWhenGoBack = prevent;
        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(0f, 60f));
        Player.Frame();
        Player.EndTouch(0);
        Player.Frame();

        Player.BeginTouch(0, UiPoint(0f, 50f));
        Player.Frame();

        Assert.Equal(!prevent, toy.IsTouched);
        Assert.Equal(!prevent, toy.IsGoback());
    }

    // With the game paused, the return runs on unscaled time unless both settings are off.
    [Theory]
    [InlineData(false, true, true)]
    [InlineData(true, false, true)]
    [InlineData(false, false, false)]
    public void J46_The_return_runs_while_paused_when_either_time_scale_setting_asks(bool independent, bool goBackIndependent, bool returned)
    {
        // Time.timeScale 0 freezes scaled time. The rows show the return finishing within 30
        // frames when either flag is set, and still unfinished when both are off. IsGoback reads
        // true only once the return has completed, as in the J47 GoBack test.
        DragObject toy = Toy(UiRoot());
        toy.TimeScaleIndependentUpdate = independent;
        toy.GoBackTimeScaleIndependentUpdate = goBackIndependent;
        Hold(toy);
        Time.timeScale = 0f;

        Player.EndTouch(0);
        Player.Frames(30);

        Assert.Equal(returned, toy.IsGoback());
    }

    // Smooth moves add the touch's moves (divided by OnDragDeltaScale2D) to the pose at the drag's
    // start, lifted 20 by the touch effect.
    [Theory]
    [InlineData(1f, 1f, 200f, 120f)]
    [InlineData(2f, 4f, 100f, 45f)]
    public void J46_A_smooth_move_eases_after_the_scaled_touch_moves(float scaleX, float scaleY, float x, float y)
    {
        // Traced targets: the press lifts the pose to y 20, then the touch move (200, 100) is
        // divided by OnDragDeltaScale2D and added. Scale (1, 1) gives (200, 120). Scale (2, 4)
        // gives 200/2 = 100 and 100/4 + 20 = 45. One frame after the move x is still short of its
        // target, so the move eases; ten frames more bring it there.
        DragObject toy = Toy(UiRoot());
        toy.IsSmoothMove = true;
        toy.OnDragDeltaScale2D = new Vector2(scaleX, scaleY);

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(200f, 100f));
        Player.Frame();
        Assert.InRange(toy.transform.localPosition.x, 1f, x - 1f);
        Player.Frames(10);

        Near(new Vector3(x, y, 0f), toy.transform.localPosition);
    }

    /// <summary>
    /// The UI camera gives up the MainCamera tag, so the new perspective camera (with its own
    /// UICamera) becomes the main one. It looks along +z from z -10. The DragObjectCollider plane
    /// sits 15 units ahead and the ball 10 ahead, both on the camera's axis at x 50. NoTouchEffect
    /// keeps the ball from lifting or scaling, so only the drag moves it.
    /// </summary>
    [Fact]
    public void J46_A_3D_object_follows_the_touch_over_the_drag_plane_at_its_own_depth()
    {
        UiRoot().GetComponentInChildren<Camera>().tag = "Untagged";
        GameObject eye = new GameObject("3D Camera");
        eye.tag = "MainCamera";
        eye.transform.position = new Vector3(50f, 0f, -10f);
        eye.AddComponent<Camera>();
        eye.AddComponent<UICamera>();
        GameObject plane = new GameObject("DragObjectCollider");
        plane.transform.position = new Vector3(50f, 0f, 5f);
        plane.AddComponent<BoxCollider>().size = new Vector3(40f, 40f, 0f);
        GameObject ball = new GameObject("ball");
        ball.transform.position = new Vector3(50f, 0f, 0f);
        DragObject drag = ball.AddComponent<DragObject>();
        drag.NoTouchEffect = true;
        // Adding DragObject to this plain object gave it a MeshCollider set as a trigger; nothing
        // else in the test adds one.
        Assert.True(ball.GetComponent<MeshCollider>().isTrigger);

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(100f, 0f));
        Player.Frame();
        // Taken after the first, horizontal move, so the check below sees only the 200-pixel
        // vertical move.
        Vector3 start = ball.transform.position;
        Player.MoveTouch(0, UiPoint(100f, 200f));
        Player.Frame();

        // The touch's move over the plane (15 units ahead, half the 60 degree view is 384 pixels)
        // times the ball's distance over the plane hit's at the drag's start.
        float half = 15f * (float)System.Math.Tan(System.Math.PI / 6), hitX = 100f / 384f * half;
        // Worked values: half = 15·tan 30° ≈ 8.660, hitX ≈ 2.255, and the plane hit lies about
        // 15.169 from the camera. That makes scale ≈ 0.6592, so the ball rises about 2.97. x stays
        // put because the last move is vertical.
        float scale = 10f / (float)System.Math.Sqrt(15f * 15f + hitX * hitX);
        Assert.Equal(200f / 384f * half * scale, ball.transform.position.y - start.y, 3);
        Assert.Equal(start.x, ball.transform.position.x, 3);
    }

    // Pressed at the centre and dragged to (200, 0), still held.
    static void Hold(DragObject toy)
    {
        // Used where a test needs an object that is held and already moved: the body ends at (200,
        // 0) under finger 0, which stays down.
        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(200f, 0f));
        Player.Frame();
    }

    /// <summary>
    /// After SetPressFalse the still-held finger no longer steers the body. Moving it to 300 has no
    /// effect, the body returns to the centre, and the later release raises nothing. The log lacks
    /// MoveEnd and Click, and the collider is left disabled.
    /// </summary>
    [Fact]
    public void J47_GameUtils_SetPressFalse_sends_a_held_object_back_and_shuts_its_collider()
    {
        DragObject toy = Toy(UiRoot());
        Hold(toy);

        GameUtils.SetPressFalse(toy.gameObject);
        Player.MoveTouch(0, UiPoint(300f, 0f));
        Player.Frames(30);
        Player.EndTouch(0);
        Player.Frame();

        Near(Vector3.zero, toy.transform.localPosition);
        Assert.False(toy.IsTouched);
        Assert.False(toy.GetComponent<BoxCollider>().enabled);
        Assert.Equal(new[] { "TouchBegin", "MoveBegin", "Moving", "TouchEnd", "GoBack" }, m_Events);
    }

    // The depth is put back too, but the return that SetPressFalse starts lowers it once more
    // when it ends (the pose TransformUtil saved on Awake and DragObject's per-press one differ).
    [Fact]
    public void J47_Restoring_on_SetPressFalse_puts_back_the_pose_saved_on_Awake_at_once()
    {
        // With false as the third argument the collider stays on. The second argument sends the
        // body straight to the Awake pose: it is at the centre before any frame runs and stays
        // there, with scale one.
        DragObject toy = Toy(UiRoot());
        Hold(toy);

        GameUtils.SetPressFalse(toy.gameObject, true, false);
        Near(Vector3.zero, toy.transform.localPosition);
        Player.Frames(30);

        Near(Vector3.zero, toy.transform.localPosition);
        Near(Vector3.one, toy.transform.localScale);
        Assert.True(toy.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void J47_SetDragEnable_turns_a_drag_object_and_its_collider_off_and_on()
    {
        // While disabled, the object ignores a full press and drag (no events). After the release
        // and re-enabling, the same gesture drags it to (200, 0).
        DragObject toy = Toy(UiRoot());
        GameUtils.SetDragEnable(toy.gameObject, false);
        Hold(toy);
        Assert.Empty(m_Events);
        Player.EndTouch(0);
        Player.Frame();

        GameUtils.SetDragEnable(toy.gameObject, true);
        Hold(toy);
        Near(new Vector3(200f, 0f, 0f), toy.transform.localPosition);
    }

    [Theory]
    [InlineData(false, true, false, false)]
    [InlineData(true, true, true, false)]
    public void J47_SetChildDragEnable_reaches_the_children_and_with_toChild_one_level_more(bool toChild, bool child, bool grandchild, bool greatGrandchild)
    {
        // Builds a chain shelf > toy0 > toy1 > toy2, each link with a collider and a DragObject.
        // The rows show how far SetChildDragEnable reaches: without toChild only toy0, the direct
        // child, is switched off; with it toy1 is too; toy2 is never reached.
        GameObject parent = new GameObject("shelf");
        DragObject[] line = new DragObject[3];
        Transform at = parent.transform;
        for (int i = 0; i < 3; i++)
        {
            GameObject go = new GameObject("toy" + i);
            go.AddComponent<BoxCollider>();
            go.transform.SetParent(at, false);
            line[i] = go.AddComponent<DragObject>();
            at = go.transform;
        }

        GameUtils.SetChildDragEnable(parent, false, false, toChild);

        Assert.Equal(new[] { !child, !grandchild, !greatGrandchild }, System.Array.ConvertAll(line, d => d.enabled));
        // The direct child's collider follows its DragObject's enabled state.
        Assert.Equal(!child, line[0].GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void J47_Objects_without_a_DragObject_only_have_their_colliders_switched()
    {
        // Each null call returns without writing to the log. On the object that has only a
        // collider, SetDragEnable with false switches the collider off. The final off comes from
        // SetPressFalse, which shuts the collider as in the first J47 test.
        GameObject plain = new GameObject("plain");
        BoxCollider box = plain.AddComponent<BoxCollider>();

        GameUtils.SetPressFalse(null, true);
        GameUtils.SetDragEnable(null, false, true);
        GameUtils.SetChildDragEnable(null, false);
        GameUtils.SetDragEnable(plain, false, true);
        Assert.False(box.enabled);
        GameUtils.SetDragEnable(plain, true, true);
        GameUtils.SetPressFalse(plain, true);

        Assert.False(box.enabled);
        Assert.Empty(Logs);
    }

    [Fact]
    public void J47_GoBack_from_code_waits_its_delay_and_returns_over_its_duration()
    {
        // The pose is set so the return has somewhere to go. The checks fit a 0.25 s wait followed
        // by a 0.5 s move. After three 0.125 s frames (0.375 s) the body is partway to x -100 and
        // IsGoback is false; after six (0.75 s) it has arrived and IsGoback is true. Only GoBack
        // is logged, since no touch took part.
        DragObject toy = Toy(UiRoot());
        toy.StartPos = new Vector3(-100f, 0f, 0f);
        toy.StartScale = Vector3.one;
        toy.StartRotation = Quaternion.identity;

        toy.GoBack(0.5f, 0.25f);
        Player.Frames(3, 0.125f);
        Assert.False(toy.IsGoback());
        Assert.InRange(toy.transform.localPosition.x, -99f, -1f);
        Player.Frames(3, 0.125f);

        Near(new Vector3(-100f, 0f, 0f), toy.transform.localPosition);
        Assert.True(toy.IsGoback());
        Assert.Equal(new[] { "GoBack" }, m_Events);
    }

    [Fact]
    public void J47_RemoveSelf_slides_and_fades_the_object_then_destroys_it()
    {
        // Nine frames in is the halfway point. The linear slide has covered 45 of 90, and an
        // out-quad fade progress of 1 − (1 − 0.5)² = 0.75 leaves alpha at 0.25 on both the body
        // and its child. Ten frames later the object has been destroyed. The component is disabled
        // at once.
        DragObject toy = Toy(UiRoot());
        UISprite eye = toy.transform.GetChild(0).GetComponent<UISprite>();

        // The slide is linear, the fade eases out (quadratically, DOTween's default).
        toy.RemoveSelf(new Vector3(0f, 90f, 0f));
        Assert.False(toy.enabled);
        Player.Frames(9);
        Assert.Equal(45f, toy.transform.localPosition.y, 3);
        Assert.Equal(0.25f, eye.alpha, 3);
        Assert.Equal(0.25f, toy.GetComponent<UISprite>().alpha, 3);
        Player.Frames(10);

        // Compared with == so that Unity's equality for destroyed objects applies; the C#
        // reference itself is not null.
        Assert.True(toy == null);
    }

    [Fact]
    public void J47_OccupyEventFocus_hands_a_running_touch_to_the_drag_object()
    {
        // The toy starts far right at 300, and the press lands on the spawner at -300. The
        // spawner's TouchBegin handler moves the toy under the finger and calls OccupyEventFocus
        // with the running touch id, and from then on that touch drives the toy. It gets TouchID
        // 0, follows the finger to (-100, 50), and on release returns to (-300, 0), where it was
        // taken over, rather than to 300.
        GameObject root = UiRoot();
        DragObject toy = Toy(root);
        toy.transform.localPosition = new Vector3(300f, 0f, 0f);
        UISprite spawner = NGUITools.AddChild<UISprite>(root);
        spawner.transform.localPosition = new Vector3(-300f, 0f, 0f);
        NGUITools.AddWidgetCollider(spawner.gameObject);
        spawner.gameObject.AddComponent<NGUIEventDelegate>().OnTouchBegin += s =>
        {
            // currentTouch.pos is a screen position, so the main UI camera turns it into the world
            // point under the finger.
            toy.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
            toy.OccupyEventFocus(UICamera.currentTouchID);
        };

        Player.BeginTouch(0, UiPoint(-300f, 0f));
        Player.Frame();
        Assert.Equal(0, toy.TouchID);
        Player.MoveTouch(0, UiPoint(-100f, 50f));
        Player.Frame();
        Near(new Vector3(-100f, 50f, 0f), toy.transform.localPosition);
        Player.EndTouch(0);
        Player.Frames(30);

        Near(new Vector3(-300f, 0f, 0f), toy.transform.localPosition);
        Assert.Equal(new[] { "TouchBegin", "MoveBegin", "Moving", "MoveEnd", "TouchEnd", "Click", "GoBack" }, m_Events);
    }

    [Fact]
    public void J47_RemoveEventFocus_and_DelayPressFlase_let_go_of_the_touch()
    {
        // RemoveEventFocus hands back the touch id it held (0), and reports int.MinValue once none
        // is left. After that the finger at 300 no longer moves the body from 200. DelayPressFlase
        // is then seen to log SetPressFalse and to raise TouchEnd exactly once, counted by the
        // handler added just before.
        DragObject toy = Toy(UiRoot());
        Hold(toy);

        Assert.Equal(0, toy.RemoveEventFocus());
        Assert.Equal(int.MinValue, toy.RemoveEventFocus());
        Player.MoveTouch(0, UiPoint(300f, 0f));
        Player.Frame();
        Near(new Vector3(200f, 0f, 0f), toy.transform.localPosition);
        int ends = 0;
        toy.OnTouchEnd += s => { ends++; return false; };
        toy.DelayPressFlase();

        Assert.Contains("Log: SetPressFalse", Logs);
        Assert.Equal(1, ends);
    }

    [Fact]
    public void J47_CalcHitPosInWorld_gives_the_touched_point_or_zero_off_every_collider()
    {
        // CanDragMove false keeps the body at the centre while Moving fires, so each Moving call
        // samples CalcHitPosInWorld for the current touch. At 45 above centre the touch is on the
        // 100-unit body, and the hit comes back in world units as 45 × 2/768. At 200 it is off the
        // body, and the result is Vector3.zero.
        DragObject toy = Toy(UiRoot());
        toy.CanDragMove = false;
        List<Vector3> hits = new List<Vector3>();
        toy.OnMoving += (s, d) => { hits.Add(s.CalcHitPosInWorld()); return false; };

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(0f, 45f));
        Player.Frame();
        Player.MoveTouch(0, UiPoint(0f, 200f));
        Player.Frame();

        Near(new Vector3(0f, 45f * 2f / 768f, 0f), hits[0]);
        Assert.Equal(Vector3.zero, hits[1]);
    }

    static FollowTouch Follower(Transform parent, float x, float y)
    {
        // A bare FollowTouch object placed at its rest point under the given parent; its offsets
        // are read back from localPosition.
        GameObject go = new GameObject("eye");
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go.AddComponent<FollowTouch>();
    }

    [Fact]
    public void J48_FollowTouch_leans_whole_steps_toward_a_touch_easing_in_on_Begin_and_snapping_on_Moving()
    {
        // Eye at rest (10, 10), with Add1st steps. The Begin target lies (35, -100) away: 35
        // passes the 10 and 30 thresholds (two steps), and 100 reaches 10, 30, 60 and 100 (four).
        // So the eye eases to (12, 6) over eight 0.025 s frames and is partway after four. Moving
        // to (5, 15), within one step on both axes, snaps it back to (10, 10) at once, and End_
        // brings it home even with the touch far off.
        FollowTouch eye = Follower(new GameObject("face").transform, 10f, 10f);
        eye.m_type = FollowTouch.Type.Add1st;

        eye.DoTouch(new Vector3(45f, -90f, 0f), FollowTouch.TouchType.Begin);
        Player.Frames(4, 0.025f);
        Assert.InRange(eye.transform.localPosition.x, 10.01f, 11.99f);
        Player.Frames(4, 0.025f);
        Near(new Vector3(12f, 6f, 0f), eye.transform.localPosition);
        eye.DoTouch(new Vector3(5f, 15f, 0f), FollowTouch.TouchType.Moving);
        Near(new Vector3(10f, 10f, 0f), eye.transform.localPosition);
        eye.DoTouch(new Vector3(500f, 500f, 0f), FollowTouch.TouchType.End_);
        Player.Frames(8, 0.025f);

        Near(new Vector3(10f, 10f, 0f), eye.transform.localPosition);
    }

    // Add1st steps are 10, 20, 30... wide, Mul1st ones 10, 13, 16.9...; the x offset stops at
    // m_xLength (15).
    [Theory]
    [InlineData(FollowTouch.Type.Add1st, 35f, 2f)]
    [InlineData(FollowTouch.Type.Add1st, 9.9f, 0f)]
    [InlineData(FollowTouch.Type.Add1st, -60f, -3f)]
    [InlineData(FollowTouch.Type.Add1st, 5000f, 15f)]
    [InlineData(FollowTouch.Type.Mul1st, 35f, 2f)]
    [InlineData(FollowTouch.Type.Mul1st, 40f, 3f)]
    [InlineData(FollowTouch.Type.Mul1st, 0f, 0f)]
    public void J48_Step_widths_grow_by_type_and_the_offset_is_capped(FollowTouch.Type type, float gap, float offset)
    {
        // Traced rows. For Add1st the thresholds are 10, 30, 60, 100 and so on: 35 gives 2, 9.9
        // gives 0, and -60 gives -3, the sign following the side. 5000 would give many steps but
        // stops at 15. For Mul1st they are 10, 23, 39.9 and so on, so 35 gives 2 and 40 gives 3.
        // Moving applies at once, so no frames are stepped.
        FollowTouch eye = Follower(new GameObject("face").transform, 0f, 0f);
        eye.m_type = type;

        eye.DoTouch(new Vector3(gap, 0f, 0f), FollowTouch.TouchType.Moving);

        Assert.Equal(offset, eye.transform.localPosition.x);
    }

    // A button whose touch is broadcast to two eyes at (-100, 200) and (100, 200) by a control.
    static FollowTouchControl Face(GameObject root, out FollowTouch left, out FollowTouch right, out NGUIEventDelegate button)
    {
        // Both eyes and the button sit under the same root, so touch points in UI units and the
        // eyes' positions share one space. The button is a centred widget with a collider, so
        // presses at the centre reach it.
        left = Follower(root.transform, -100f, 200f);
        right = Follower(root.transform, 100f, 200f);
        FollowTouchControl control = root.AddComponent<FollowTouchControl>();
        control.m_followArray = new List<GameObject> { left.gameObject, right.gameObject };
        UISprite sprite = NGUITools.AddChild<UISprite>(root);
        NGUITools.AddWidgetCollider(sprite.gameObject);
        button = sprite.gameObject.AddComponent<NGUIEventDelegate>();
        return control;
    }

    [Fact]
    public void J49_FollowTouchControl_sends_a_button_touch_to_every_follower()
    {
        FollowTouch left, right;
        NGUIEventDelegate button;
        // Press at the centre: the left eye's gap is (100, -200) and the right's (-100, -200).
        // After 15 frames each has moved 5 steps in x and 7 in y. That matches the Mul1st
        // thresholds: 100 lies between 90.4 and 127.6, and 200 between 175.8 and 238.6. Moving to
        // the left eye's own point zeroes its gap, while the right eye, 200 away in x, shifts 7
        // steps to 93.
        FollowTouchControl control = Face(UiRoot(), out left, out right, out button);
        button.OnTouchBegin += s => control.Follow(s, FollowTouch.TouchType.Begin);
        button.OnMoving += s => control.Follow(s, FollowTouch.TouchType.Moving);

        Player.BeginTouch(0, UiPoint(0f, 0f));
        Player.Frames(15);
        Near(new Vector3(-95f, 193f, 0f), left.transform.localPosition);
        Near(new Vector3(95f, 193f, 0f), right.transform.localPosition);
        Player.MoveTouch(0, UiPoint(-100f, 200f));
        Player.Frame();

        Near(new Vector3(-100f, 200f, 0f), left.transform.localPosition);
        Near(new Vector3(93f, 200f, 0f), right.transform.localPosition);
    }

    // Within a button's drag: the sender Follow is given, whether the control is open, and if
    // the followers moved. A DragObject counts only while it holds the current touch; outside
    // of a touch nothing is sent.
    [Theory]
    [InlineData("button", true, true)]
    [InlineData("button", false, false)]
    [InlineData("UIButton", true, true)]
    [InlineData("touched DragObject", true, true)]
    [InlineData("untouched DragObject", true, false)]
    [InlineData("plain", true, false)]
    [InlineData("no touch", true, false)]
    public void J49_Only_an_open_control_sends_a_current_touch_from_a_counted_sender(string sender, bool open, bool moved)
    {
        // Rows. The button itself, a UIButton, or a DragObject holding the current touch move the
        // eyes while the control is open. A closed control, a DragObject without the touch, a
        // plain object, or a Follow call made with no finger down leave the left eye at -100. The
        // left eye's gap to the touch at (0, -100) is nonzero, so any touch that is sent moves it.
        GameObject root = UiRoot();
        FollowTouch left, right;
        NGUIEventDelegate button;
        FollowTouchControl control = Face(root, out left, out right, out button);
        control.Open = open;
        GameObject other = new GameObject(sender);
        if (sender == "UIButton") other.AddComponent<UIButton>();
        if (sender == "untouched DragObject") other.AddComponent<DragObject>();
        if (sender == "touched DragObject")
        {
            // The button itself gets the DragObject, so it is the object the running touch is
            // pressing.
            other = button.gameObject;
            other.AddComponent<DragObject>();
        }
        button.OnMoving += s =>
        {
            if (sender == "button") control.Follow(s, FollowTouch.TouchType.Moving);
            else control.FollowGameObject(other, FollowTouch.TouchType.Moving);
        };

        // Called with no finger down, so there is no current touch to send.
        if (sender == "no touch") control.Follow(button, FollowTouch.TouchType.Moving);
        else
        {
            Player.BeginTouch(0, UiPoint(0f, 0f));
            Player.Frame();
            Player.MoveTouch(0, UiPoint(0f, -100f));
        }
        Player.Frame();

        Assert.Equal(moved, left.transform.localPosition.x != -100f);
    }

    [Fact]
    public void J49_The_follower_list_drops_objects_without_FollowTouch_and_destroyed_followers()
    {
        // After one frame the list keeps only the entry that has a FollowTouch.
        // AddGameObject2Array refuses the plain object and null, and adds the real follower.
        // Destroying the left follower removes it after the next frame, and ClearArray empties the
        // list.
        GameObject root = new GameObject("face");
        FollowTouch left = Follower(root.transform, -100f, 200f);
        FollowTouch right = Follower(root.transform, 100f, 200f);
        GameObject plain = new GameObject("nose");
        FollowTouchControl control = root.AddComponent<FollowTouchControl>();
        control.m_followArray = new List<GameObject> { left.gameObject, plain };
        Player.Frame();
        Assert.Equal(new[] { left.gameObject }, control.m_followArray);

        control.AddGameObject2Array(plain);
        control.AddGameObject2Array(null);
        control.AddGameObject2Array(right.gameObject);
        Object.Destroy(left.gameObject);
        Player.Frame();

        Assert.Equal(new[] { right.gameObject }, control.m_followArray);
        control.ClearArray();
        Assert.Empty(control.m_followArray);
    }
}
