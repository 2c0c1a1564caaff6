/*
 * Exercises three scroll components through simulated touches and frames: LBScrollview with its
 * drag items, ScrollViewSwapper with its reusable cells, and ScrollPositionControl with its arrow
 * buttons and spring markers. Each test first builds a small UI hierarchy under UiRoot() with a
 * static helper. It then runs at least one Player.Frame() before touching, so the components have
 * had a frame before they are driven. Touches are pressed, moved and released through Player, and
 * enough frames pass for tweens and springs to settle. The assertions read positions, alpha,
 * scroll bar values, log lines and PlayerPrefs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Scroll views driven by touches given to the stand-in's Input and dispatched by UICamera.
public class ScrollTests : StandInTest
{
    // An LBScrollview whose grid holds 100x100 items at x = -300, 0 and 300.
    static LBScrollview ItemRow(GameObject root)
    {
        GameObject view = new GameObject("View");
        view.transform.SetParent(root.transform, false);
        // The grid must be the view's first child, because GridX reads it through GetChild(0).
        GameObject grid = new GameObject("lsv__Grid");
        grid.transform.SetParent(view.transform, false);
        DragItems(grid, -300f, 0f, 300f);
        LBScrollview sv = view.AddComponent<LBScrollview>();
        // The items span x = -300 to 300 and the container is 400 wide, so the grid may rest
        // anywhere from -100 to 100. At -100 the right item's 300 lands on the container's right
        // edge at 200, and at 100 the left item lands on its left edge.
        sv.ContainerSize = new Vector2(400f, 200f);
        return sv;
    }

    // 100x100 items that forward touches to a scroll view, at these x.
    static void DragItems(GameObject parent, params float[] xs)
    {
        foreach (float x in xs)
        {
            // Each item is a UISprite child and gets a widget collider, so touch raycasts can hit
            // it and its LBScrollviewDragItem.
            UISprite item = NGUITools.AddChild<UISprite>(parent);
            item.transform.localPosition = new Vector3(x, 0f, 0f);
            NGUITools.AddWidgetCollider(item.gameObject);
            item.gameObject.AddComponent<LBScrollviewDragItem>();
        }
    }

    /// <summary>
    /// Reads the grid's offset inside the view; 0 is the layout as built.
    /// </summary>
    static float GridX(LBScrollview sv) { return sv.transform.GetChild(0).localPosition.x; }

    [Fact]
    public void J52_LBScrollview_follows_a_touch_drag_and_springs_back_into_its_container()
    {
        LBScrollview sv = ItemRow(UiRoot());
        Vector2 center = UiPoint(0f, 0f);

        Player.BeginTouch(0, center);
        // A frame passes between press and move, so the press is dispatched at the start point
        // before any movement is seen.
        Player.Frame();
        Player.MoveTouch(0, center + new Vector2(-200f, 0f));
        Player.Frames(60);
        // The grid has followed the finger one for one, even though -200 puts the right item at
        // 100, well inside the container's right edge.
        Assert.InRange(GridX(sv), -201f, -199f);

        // Release adds the last move as inertia, then the content's right edge (at 300 in the
        // grid) is pulled back onto the container's right edge (200).
        Player.EndTouch(0);
        Player.Frames(300);
        // The resting place is the bound itself, so however far the inertia carries the grid, 300
        // frames end it at -100.
        Assert.InRange(GridX(sv), -101f, -99f);
    }

    [Fact]
    public void J52_LBScrollview_tracks_only_the_first_touch()
    {
        LBScrollview sv = ItemRow(UiRoot());
        Vector2 center = UiPoint(0f, 0f);

        Player.BeginTouch(0, center);
        // The second touch lands on the right item at 300, so it also reaches a drag item.
        Player.BeginTouch(1, center + new Vector2(300f, 0f));
        Player.Frame();
        Player.MoveTouch(1, center + new Vector2(100f, 0f));
        Player.Frames(60);
        // Moving touch 1 by 200 leaves the grid where it was.
        Assert.InRange(GridX(sv), -0.5f, 0.5f);

        Player.MoveTouch(0, center + new Vector2(-100f, 0f));
        Player.Frames(60);
        // Touch 0 then moves it by its full 100. This is within the -100..100 range, so no
        // spring-back follows.
        Assert.InRange(GridX(sv), -101f, -99f);
    }

    [Fact]
    public void J52_LBScrollview_makes_its_grid_moves_to_either_end_and_lets_go_of_a_touch()
    {
        GameObject root = UiRoot();
        LBScrollview sv = NGUITools.AddChild<LBScrollview>(root);
        sv.ContainerSize = new Vector2(400f, 200f);
        // The grid is found by name, because the view added through AddChild was not given one
        // here. The items go into that grid before Refresh is called.
        DragItems(WJUtils.FindGameObjectByName(sv.gameObject, "lsv__Grid"), -300f, 0f, 300f);
        // An item outside any view takes touches and does nothing with them.
        GameObject stray = new GameObject("Stray");
        stray.transform.SetParent(root.transform, false);
        // The stray item sits 300 above the view, so a horizontal swipe at y = 300 hits only it.
        stray.transform.localPosition = new Vector3(0f, 300f, 0f);
        DragItems(stray, 0f);
        sv.Refresh();

        sv.MoveToTop();
        Player.Frames(300);
        // MoveToTop lands on the left end, +100, where the left item meets the container's left
        // edge; MoveToBottom lands on the opposite end.
        Assert.InRange(GridX(sv), 99f, 101f);
        sv.MoveToBottom();
        Player.Frames(300);
        Assert.InRange(GridX(sv), -101f, -99f);

        Vector2 center = UiPoint(0f, 0f);
        Swipe(center + new Vector2(0f, 300f), center + new Vector2(300f, 300f));
        // The grid is unchanged at -100, so the stray's swipe moved nothing.
        Assert.InRange(GridX(sv), -101f, -99f);

        // The middle item, at -100 now, is dragged 100 right; then the view lets go of the touch.
        Player.BeginTouch(0, center - new Vector2(100f, 0f));
        Player.Frame();
        Player.MoveTouch(0, center);
        Player.Frames(60);
        Assert.InRange(GridX(sv), -1f, 1f);
        // The touch is never ended. After RemoveEventFocus the further 50 of movement leaves the
        // grid at 0.
        sv.RemoveEventFocus();
        Player.MoveTouch(0, center + new Vector2(50f, 0f));
        Player.Frames(60);
        Assert.InRange(GridX(sv), -1f, 1f);
    }

    // A swapper's item: the data it shows and how often that data has come into view.
    public class Cell : MonoBehaviour
    {
        public object Data;
        public int ShowTimes;
        /// <summary>
        /// Neither method is called in this file. The ShowTimes and Data assertions rely on the
        /// swapper invoking them by name on each item.
        /// </summary>
        void OnDataEnter(int times) { ShowTimes = times; }
        void OnDataChanged(object data) { Data = data; }
    }

    // A vertical scroll view clipped to 400x250 whose swapper puts cell (0, 0), 100x100, in the
    // clip's top-left corner, with four columns of the given data.
    static ScrollViewSwapper Swapper(GameObject root, object[] data)
    {
        GameObject view = new GameObject("Scroll");
        view.transform.SetParent(root.transform, false);
        UIPanel panel = view.AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        // The clip is centred on the view, with edges at x = ±200 and y = ±125.
        panel.baseClipRegion = new Vector4(0f, 0f, 400f, 250f);
        view.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
        GameObject go = new GameObject("Swapper");
        go.transform.SetParent(view.transform, false);
        // (-150, 75) is the clip's left edge plus half a cell (-200 + 50) and its top edge minus
        // half a cell (125 - 50). This puts cell (0, 0) flush in the corner.
        go.transform.localPosition = new Vector3(-150f, 75f, 0f);
        ScrollViewSwapper swapper = go.AddComponent<ScrollViewSwapper>();
        swapper.MaxColumn = 4;
        swapper.CellWidth = 100f;
        swapper.CellHeight = 100f;
        // The factory gives each item a UIWidget, so its alpha can be read, and a Cell.
        swapper.OnCreateSubItem = () => { UISprite s = new GameObject("Cell").AddComponent<UISprite>(); s.gameObject.AddComponent<Cell>(); return s.gameObject; };
        foreach (object d in data) swapper.Add(d);
        return swapper;
    }

    // The numbers 0..n-1, boxed once: the swapper finds its data by reference.
    static object[] Numbers(int n) { return Enumerable.Range(0, n).Cast<object>().ToArray(); }

    /// <summary>
    /// Collects every Cell under the swapper, including its own children only as far as
    /// GetComponentsInChildren reaches.
    /// </summary>
    static Cell[] Cells(ScrollViewSwapper swapper) { return swapper.GetComponentsInChildren<Cell>(); }

    /// <summary>
    /// Equals compares the boxed int by value. Single also asserts that exactly one visible cell
    /// holds the data.
    /// </summary>
    static Cell CellOf(ScrollViewSwapper swapper, int data) { return Cells(swapper).Single(c => data.Equals(c.Data)); }

    static void Swipe(Vector2 from, Vector2 to)
    {
        Player.BeginTouch(0, from);
        Player.Frame();
        // The first move goes 50 units toward the target, then the rest. The release therefore
        // follows two moves, and the second covers the remaining distance.
        Player.MoveTouch(0, from + (to - from).normalized * 50f);
        Player.Frame();
        Player.MoveTouch(0, to);
        Player.Frame();
        Player.EndTouch(0);
        // 120 frames let any inertia, spring or tween finish before the caller asserts.
        Player.Frames(120);
    }

    [Fact]
    public void J53_ScrollViewSwapper_shows_the_visible_cells_and_reuses_their_items_while_the_list_is_dragged()
    {
        ScrollViewSwapper swapper = Swapper(UiRoot(), Numbers(20));
        Player.Frame();

        // The 250-high clip reaches rows at 0, -100 and -200 below cell (0, 0). Three rows of four
        // give 12 items for 20 data.
        Assert.Equal(12, Cells(swapper).Length);
        // Data 11 is column 3, row 2, so it sits at (3 × 100, -2 × 100).
        Assert.Equal(new Vector3(300f, -200f, 0f), CellOf(swapper, 11).transform.localPosition);
        Assert.Equal(1, CellOf(swapper, 0).ShowTimes);
        Cell first = CellOf(swapper, 0);

        // The list's bound widget takes the drag; the view springs back to its last row. The
        // items of the rows gone out of view show the rows come into it.
        Vector2 center = UiPoint(0f, 0f);
        // Twenty data make five rows. The view springs back so that row 4 shows, with data 19 at
        // (300, -400).
        Swipe(center, center + new Vector2(0f, 400f));
        Assert.Equal(12, Cells(swapper).Length);
        Assert.Equal(new Vector3(300f, -400f, 0f), CellOf(swapper, 19).transform.localPosition);
        Assert.DoesNotContain(Cells(swapper), c => 0.Equals(c.Data));

        Swipe(center, center - new Vector2(0f, 400f));
        Assert.Equal(12, Cells(swapper).Length);
        // Scrolling back brings data 0 into view a second time. It arrives in the same Cell object
        // that first showed it.
        Assert.Equal(2, CellOf(swapper, 0).ShowTimes);
        Assert.Same(first, CellOf(swapper, 0));
    }

    [Fact]
    public void J53_a_removal_fades_the_item_out_slides_the_rest_and_blocks_touches_meanwhile()
    {
        object[] numbers = Numbers(20);
        ScrollViewSwapper swapper = Swapper(UiRoot(), numbers);
        Player.Frame();
        // Data 4 starts at column 0, row 1, that is (0, -100). It must slide to the slot data 3
        // leaves at (300, 0).
        Cell removed = CellOf(swapper, 0), moved = CellOf(swapper, 4);

        swapper.Remove(numbers[0]);
        Player.Frames(6);
        // Six frames in, the removed item is part way through its fade.
        Assert.InRange(removed.GetComponent<UIWidget>().alpha, 0.01f, 0.99f);
        // The mask is a UIPanel at depth 999 directly under UI Root, present only while the
        // removal runs.
        Assert.Equal(999, GameObject.Find("UI Root/ScrollView-Swapper-Event-Mask").GetComponent<UIPanel>().depth);
        // Partway through the slide, x has left 0 and y has risen above -100.
        Assert.True(moved.transform.localPosition.x > 0f && moved.transform.localPosition.y > -100f);

        // The swipe lands on the mask, not on the list.
        Vector2 center = UiPoint(0f, 0f);
        Swipe(center, center + new Vector2(0f, 400f));

        Assert.True(removed == null);
        // The view's offset is still zero, so the swipe did not scroll the list.
        Assert.Equal(Vector3.zero, swapper.transform.parent.localPosition);
        Assert.Equal(new Vector3(300f, 0f, 0f), moved.transform.localPosition);
        // Data 12 came into view in the last visible cell, faded in.
        Cell entered = CellOf(swapper, 12);
        Assert.Equal(new Vector3(300f, -200f, 0f), entered.transform.localPosition);
        // After removing data 0, slot 11 holds data 12. The cell ends fully opaque at unit scale.
        Assert.Equal(new object[] { 1f, Vector3.one }, new object[] { entered.GetComponent<UIWidget>().alpha, entered.transform.localScale });
        Assert.Null(GameObject.Find("UI Root/ScrollView-Swapper-Event-Mask"));
        // Data 0 is gone and data 1 to 19 remain in order.
        Assert.Equal(Enumerable.Range(1, 19).ToList(), swapper.GetDataList<int>());
    }

    [Fact]
    public void J53_without_a_factory_the_swapper_warns_and_shows_placeholders_in_at_least_one_column()
    {
        ScrollViewSwapper swapper = Swapper(UiRoot(), Numbers(5));
        swapper.OnCreateSubItem = null;
        // A MaxColumn of 0 is expected to lay items out in a single column.
        swapper.MaxColumn = 0;

        Player.Frame();

        // Enumerating a Transform yields only its direct children.
        Transform[] items = swapper.transform.Cast<Transform>().Where(t => t.name == "SubItem-Invalid").ToArray();
        // Five data but only three rows fit the 250-high clip, so three placeholders appear, 100
        // apart.
        Assert.Equal(new[] { 0f, -100f, -200f }, items.Select(t => t.localPosition.y));
        Assert.All(items, t => Assert.Equal(0f, t.localPosition.x));
        Assert.Contains("Warning: 需要在事件回调OnCreateSubItem中加入创建子项对象的实现!!!!", Logs);
    }

    [Fact]
    public void ScrollViewSwapper_removes_unseen_data_at_once_queries_and_clears()
    {
        object[] numbers = Numbers(20);
        ScrollViewSwapper swapper = Swapper(UiRoot(), numbers);
        Player.Frame();

        // Data out of view goes without a wait or a mask; the bound widget shrinks to four rows.
        swapper.RemoveList(numbers.Skip(16).ToList());
        Assert.Null(GameObject.Find("UI Root/ScrollView-Swapper-Event-Mask"));
        // Sixteen data in four columns make four rows of 100.
        Assert.Equal(400, GameObject.Find("Swapper/_BoundWidget").GetComponent<UIWidget>().height);
        // Query returns the matching data in list order.
        Assert.Equal(new[] { 0, 4, 8, 12 }, swapper.Query<int>(n => n % 4 == 0));

        // Cleared data moves the items out of view; ClearAll takes them too.
        swapper.ClearData();
        Player.Frame();
        Assert.Null(GameObject.Find("Swapper/_BoundWidget"));
        // ClearData keeps all 12 items and parks them at x = 99999. It also drops the bound
        // widget.
        Assert.Equal(12, Cells(swapper).Length);
        Assert.All(Cells(swapper), c => Assert.Equal(99999f, c.transform.localPosition.x));
        swapper.ClearAll();
        Player.Frame();
        // A frame passes between ClearAll and the count.
        Assert.Empty(Cells(swapper));
        Assert.Empty(swapper.GetDataList<int>());
    }

    // A horizontal scroll view clipped to 400x200 around content 1200 wide (a draggable widget),
    // its scroll bar below it, and the arrow buttons at x = -600 and 600 on the UI root.
    static ScrollPositionControl Arrows(GameObject root, bool withBar = true)
    {
        GameObject view = new GameObject("Scroll");
        view.transform.SetParent(root.transform, false);
        UIPanel panel = view.AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        // The clip spans x = -200 to 200. With content 1200 wide centred in it, the view can
        // travel 800.
        panel.baseClipRegion = new Vector4(0f, 0f, 400f, 200f);
        UIScrollView sv = view.AddComponent<UIScrollView>();
        UIWidget content = NGUITools.AddChild<UIWidget>(view);
        content.SetDimensions(1200, 100);
        NGUITools.AddWidgetCollider(content.gameObject);
        // UIDragScrollView on the collider-bearing content is what lets a touch anywhere on it
        // drag the view.
        content.gameObject.AddComponent<UIDragScrollView>();
        if (withBar) sv.horizontalScrollBar = NGUITools.AddChild<UIScrollBar>(view);
        ScrollPositionControl control = view.AddComponent<ScrollPositionControl>();
        // The buttons sit at ±600 on the root, outside the clipped view.
        control.m_btn1 = NGUITools.AddChild<UISprite>(root).gameObject;
        control.m_btn1.transform.localPosition = new Vector3(-600f, 0f, 0f);
        control.m_btn2 = NGUITools.AddChild<UISprite>(root).gameObject;
        control.m_btn2.transform.localPosition = new Vector3(600f, 0f, 0f);
        return control;
    }

    /// <summary>
    /// Reads the bar held in m_scrollBar, which Arrows never sets directly.
    /// </summary>
    static float Bar(ScrollPositionControl control) { return control.m_scrollBar.value; }

    [Fact]
    public void J54_holding_an_arrow_accelerates_the_scroll_bar_and_releasing_it_decelerates()
    {
        ScrollPositionControl control = Arrows(UiRoot());
        Player.Frame();
        // With the content centred, the bar starts at 0.5.
        Assert.Equal(0.5f, Bar(control));
        Vector2 right = UiPoint(600f, 0f);

        // The bar's moves over four quarter seconds: two held, two after the release.
        float[] moves = new float[4];
        Player.BeginTouch(0, right);
        Player.Frame();
        for (int i = 0; i < 4; i++)
        {
            // Touch 0 is released at the start of the third quarter second. moves[0..1] are
            // therefore measured while held, and moves[2..3] after release.
            if (i == 2) Player.EndTouch(0);
            float before = Bar(control);
            // Fifteen frames make a quarter second only at 60 frames per second.
            Player.Frames(15);
            moves[i] = Bar(control) - before;
        }
        Player.Frames(60);
        float stopped = Bar(control);
        Player.Frames(30);

        Assert.True(0f < moves[0] && moves[0] < moves[1] && moves[2] > moves[3] && moves[3] > 0f, string.Join(" ", moves));
        // After 60 frames the bar has stopped exactly, and 30 more frames change nothing.
        Assert.Equal(stopped, Bar(control));
        // The content follows the bar: 0 shows its left edge, 1 its right edge.
        Assert.InRange(control.transform.localPosition.x, 400f - 800f * stopped - 0.1f, 400f - 800f * stopped + 0.1f);
        Assert.Contains("Log: DL ----------------------------- >", Logs);
    }

    [Theory]
    [InlineData(ScrollPositionControl.ButtonControlType.ActionToEnd, false, 0f)]
    [InlineData(ScrollPositionControl.ButtonControlType.ActionToEnd, true, 1f)]
    [InlineData(ScrollPositionControl.ButtonControlType.ActionDistance, false, 0.3f)]
    [InlineData(ScrollPositionControl.ButtonControlType.ActionDistance, true, 0.7f)]
    public void J54_a_tap_on_an_arrow_tweens_the_bar_to_its_end_or_by_a_distance(ScrollPositionControl.ButtonControlType type, bool right, float expected)
    {
        ScrollPositionControl control = Arrows(UiRoot());
        control.m_btnContrltype = type;
        // The expected 0.3 and 0.7 sit 0.2 from the starting 0.5, which is 240 of the content's
        // 1200 width.
        control.m_actionDistanceLength = 240f;
        List<GameObject> touched = new List<GameObject>();
        // Both handlers return false. Each records the tapped button once, so a tap yields it
        // twice, begin then end.
        control.OnButtonTouchBegin += (sender, button) => { touched.Add(button.gameObject); return false; };
        control.OnButtonTouchEnd += (sender, button) => { touched.Add(button.gameObject); return false; };
        Player.Frame();

        Vector2 pos = UiPoint(right ? 600f : -600f, 0f);
        Player.BeginTouch(0, pos);
        Player.Frame();
        Player.EndTouch(0);
        Player.Frames(60);

        Assert.InRange(Bar(control), expected - 0.001f, expected + 0.001f);
        GameObject button = right ? control.m_btn2 : control.m_btn1;
        Assert.Equal(new[] { button, button }, touched);
    }

    [Fact]
    public void J54_a_drag_stops_the_tween_an_arrow_tap_started()
    {
        ScrollPositionControl control = Arrows(UiRoot());
        control.m_btnContrltype = ScrollPositionControl.ButtonControlType.ActionToEnd;
        // A four-second tween is still running when the swipe starts 10 frames later.
        control.m_toEndTime = 4f;
        Player.Frame();
        Player.BeginTouch(0, UiPoint(600f, 0f));
        Player.Frame();
        Player.EndTouch(0);
        Player.Frames(10);

        Vector2 center = UiPoint(0f, 0f);
        // The swipe drags the content right, toward its left end, which lowers the bar.
        Swipe(center, center + new Vector2(200f, 0f));
        Player.Frames(60);
        // Had the tween toward the end continued, the bar would be above 0.5.
        Assert.True(Bar(control) < 0.5f, Bar(control).ToString());
    }

    [Fact]
    public void J54_a_view_no_wider_than_its_clip_rolls_in_to_the_middle()
    {
        ScrollPositionControl control = Arrows(UiRoot());
        // The content is now 300 wide, narrower than the 400 clip, so there is nothing to scroll.
        control.GetComponentInChildren<UIDragScrollView>().GetComponent<UIWidget>().SetDimensions(300, 100);
        control.m_startedRollType = ScrollPositionControl.StartedRollType.SpringMin2Max;
        Player.Frame();

        control.FristRoll();
        Player.Frames(60);
        // The roll leaves the bar in the middle.
        Assert.Equal(0.5f, Bar(control));
    }

    [Fact]
    public void J54_without_a_scroll_bar_the_arrows_do_nothing_and_SetBarValue_says_so()
    {
        ScrollPositionControl control = Arrows(UiRoot(), false);
        Player.Frame();
        Player.BeginTouch(0, UiPoint(600f, 0f));
        Player.Frames(30);
        Player.EndTouch(0);
        Player.Frames(30);

        // Holding the right arrow moved nothing.
        Assert.Equal(Vector3.zero, control.transform.localPosition);
        // SetBarValue and FristRoll both return false while m_scrollBar is unset.
        Assert.False(control.SetBarValue(0.3f));
        Assert.False(control.FristRoll());
        // Given a bar, the value is clamped into 0..1.
        control.m_scrollBar = NGUITools.AddChild<UIScrollBar>(control.gameObject);
        Assert.True(control.SetBarValue(1.5f));
        Assert.Equal(1f, Bar(control));
        Assert.True(control.SetBarValue(-2f));
        Assert.Equal(0f, Bar(control));
    }

    // Spring markers 500 from the content's centre, side markers on the clip's edges.
    static ScrollPositionControl SpringArrows(GameObject root, string key, ScrollPositionControl.StartedRollType roll)
    {
        ScrollPositionControl control = Arrows(root);
        Transform content = control.GetComponentInChildren<UIDragScrollView>().transform;
        GameObject[] marks = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            marks[i] = new GameObject("Mark" + i);
            marks[i].transform.SetParent(i < 2 ? content : root.transform, false);
            // i % 2 picks the sign and i < 2 the distance. Marks 0 and 1 sit at ±500 on the
            // content, and marks 2 and 3 at ±200 on the root, on the clip's edges.
            marks[i].transform.localPosition = new Vector3((i % 2 == 0 ? -1f : 1f) * (i < 2 ? 500f : 200f), 0f, 0f);
        }
        control.m_spring1 = marks[0];
        control.m_spring2 = marks[1];
        control.m_panelSide1 = marks[2];
        control.m_panelSide2 = marks[3];
        control.m_springType = ScrollPositionControl.SpringType.WithSpringObject;
        control.LastPosKey = key;
        control.m_startedRollType = roll;
        return control;
    }

    [Fact]
    public void J54_the_view_springs_back_to_its_markers_remembers_where_it_stopped_and_rolls_there_next_time()
    {
        GameObject root = UiRoot();
        ScrollPositionControl control = SpringArrows(root, "", ScrollPositionControl.StartedRollType.None);
        Player.Frame();
        Vector2 center = UiPoint(0f, 0f);

        // Dragged past its left end, the view stops with the left spring marker on the left side.
        Swipe(center, center + new Vector2(600f, 0f));
        Player.Frames(300);
        // The left marker at content -500 meets the left side at -200 when the content is at 300.
        // This is short of its own bound at 400.
        Assert.InRange(control.transform.localPosition.x, 299.9f, 300.1f);
        // An empty key saves nothing.
        Assert.False(PlayerPrefs.HasKey(""));

        control.LastPosKey = "Hats";
        Swipe(center, center - new Vector2(100f, 0f));
        Player.Frames(300);
        float stop = control.transform.localPosition.x;
        // The stop is saved under the key as a float.
        Assert.Equal(stop, PlayerPrefs.GetFloat("Hats"));
        Object.Destroy(control.gameObject);
        // PlayerPrefs outlives the destroyed control, so the next control can read "Hats".
        Player.Frame();

        // The next one starts 50 further right and rolls back to where the last one stopped.
        control = SpringArrows(root, "Hats", ScrollPositionControl.StartedRollType.LastPosOffet);
        control.m_startedOffset = 50f;
        Player.Frame();
        Assert.InRange(control.transform.localPosition.x, stop + 49.9f, stop + 50.1f);
        // FristRoll returns true once the control has a bar to drive.
        Assert.True(control.FristRoll());
        Player.Frames(600);
        // Rolling back takes longer than a swipe's settle, hence 600 frames.
        Assert.InRange(control.transform.localPosition.x, stop - 0.1f, stop + 0.1f);
    }

    [Fact]
    public void J54_handlers_answering_true_replace_the_spring_back_and_the_saved_stop()
    {
        ScrollPositionControl control = SpringArrows(UiRoot(), "Hats", ScrollPositionControl.StartedRollType.None);
        List<string> heard = new List<string>();
        control.OnDragStarted += sender => { heard.Add("started"); return true; };
        control.OnDragFinished += sender => { heard.Add("finished"); return true; };
        control.OnScrollStopMoving += sender => { heard.Add("stopped"); return true; };
        Player.Frame();

        Vector2 center = UiPoint(0f, 0f);
        Swipe(center, center + new Vector2(600f, 0f));
        Player.Frames(300);

        // Each handler runs once, in this order, for the single swipe.
        Assert.Equal(new[] { "started", "finished", "stopped" }, heard);
        // Only the scroll view's own bounds hold it: its left edge on the clip's.
        Assert.InRange(control.transform.localPosition.x, 399.9f, 400.1f);
        // The true answer from the stop handler also keeps the stop from being saved.
        Assert.False(PlayerPrefs.HasKey("Hats"));
    }

    [Theory]
    [InlineData(1024, 1024f, 169.5f)]
    [InlineData(1600, 1363f, 0f)]
    public void J54_a_full_screen_view_clips_to_the_narrower_screen_or_the_design_width(int screenWidth, float clipWidth, float sideShift)
    {
        // The resolution is set before the UI root is built.
        Screen.SetResolution(screenWidth, 768);
        ScrollPositionControl control = SpringArrows(UiRoot(), "", ScrollPositionControl.StartedRollType.None);
        control.m_panelType = ScrollPositionControl.PanelType.FullScreen;
        Player.Frame();

        Vector4 clip = new Vector4(0f, 0f, clipWidth, 768f);
        // At 1024 the clip is the screen's width. At 1600 it is held to 1363.
        Assert.Equal(clip, control.GetComponent<UIPanel>().baseClipRegion);
        Assert.Contains("Log: " + clip, Logs);
        Assert.Equal(-200f + sideShift, control.m_panelSide1.transform.localPosition.x);
        // The side markers move inward by sideShift from ±200; at 1600 they stay put.
        Assert.Equal(200f - sideShift, control.m_panelSide2.transform.localPosition.x);
    }
}
