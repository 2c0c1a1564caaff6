/*
 * Calls GameUtils' static helpers directly and checks each result against numbers traced from the
 * objects the test builds: widgets under UiRoot() wherever the UI camera is needed, plain
 * GameObjects otherwise. The builders Child, Widget, Atlas and Checker make parented objects,
 * collider-fitted widgets, atlases of 200 by 100 sprites, and a four-colour 2 by 2 texture.
 * Effects that unfold over time are stepped with Player.Frame(s), and native ad answers are queued
 * with Native.Answer. The screen corners read (±681.5, ±384) in UI units, the figures the
 * screen-edge tests build on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DG.Tweening;
using Platform;
using Spine.Unity;
using UnityEngine;
using Xunit;

// GameUtils, the helpers Lua game scripts and the components call: scene lookups, coordinates and
// screen edges, vector maths, textures on disk, 2D hit tests, NGUI widgets, strings and dates,
// particles, Spine and rigidbodies, and its mirrors of WJUtils' ad and purchase flags.
public class GameUtilsTests : StandInTest
{
    /// <summary>
    /// Distance-based check with a 0.001 tolerance, for transform and camera results.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", got " + actual);
    }

    static GameObject Child(GameObject parent, string name, float x = 0f, float y = 0f)
    {
        // Parented with worldPositionStays false, so x and y are local to the parent.
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    // A widget of that size under the UI root, with a collider fitted to it.
    static GameObject Widget(GameObject parent, string name, float x, float y, int w, int h)
    {
        // The collider comes from GameUtils.AddWidgetCollider, so it matches the w by h size and
        // the hit tests below see the widget's whole rectangle.
        UISprite sprite = NGUITools.AddChild<UISprite>(parent);
        sprite.name = name;
        sprite.transform.localPosition = new Vector3(x, y, 0f);
        sprite.SetDimensions(w, h);
        GameUtils.AddWidgetCollider(sprite.gameObject);
        return sprite.gameObject;
    }

    static UIAtlas Atlas(params string[] spriteNames)
    {
        // Each listed name becomes a 200 by 100 sprite entry, the 2:1 shape that the ConfineWidget
        // test works from.
        UIAtlas atlas = new GameObject("Atlas").AddComponent<UIAtlas>();
        foreach (string name in spriteNames) atlas.spriteList.Add(new UISpriteData { name = name, width = 200, height = 100 });
        return atlas;
    }

    static Texture2D Checker()
    {
        // Four distinct colours let pixel comparisons catch flipped or swapped pixels after a
        // round trip through PNG.
        Texture2D tex = new Texture2D(2, 2);
        tex.SetPixel(0, 0, Color.red);
        tex.SetPixel(1, 0, Color.green);
        tex.SetPixel(0, 1, Color.blue);
        tex.SetPixel(1, 1, Color.white);
        return tex;
    }

    // ---- J70: the reward video and the ad/purchase flags ----

    [Fact]
    public void J70_GameUtils_PlayGetFreeRewardVideo_calls_back_on_close_only_after_a_reward()
    {
        // Three plays. With nothing queued, the video closes with no reward and no callback. With
        // a reward queued before the play, the callback runs once. A reward and a close answered
        // with no play pending call nothing, so the callback belongs to the play request and not
        // to the answers.
        int unlocked = 0;
        Assert.False(GameUtils.IsGetFreeRewardVideoReady());
        GameUtils.PlayGetFreeRewardVideo("sticker_3", () => unlocked++);
        Player.Frame();
        Assert.Equal(0, unlocked);

        // The stand-in closes the video as it is asked to play: the SDK's reward is queued first.
        Native.Answer(Native.ON_REWARD_VIDEO_REWARD, 1, "sticker_3");
        GameUtils.PlayGetFreeRewardVideo("sticker_3", () => unlocked++);
        Player.Frame();
        Assert.Equal(1, unlocked);

        Native.Answer(Native.ON_REWARD_VIDEO_REWARD, 1, "sticker_3");
        Native.Answer(Native.ON_REWARD_VIDEO_CLOSE, 0, "sticker_3");
        Player.Frame();
        Assert.Equal(1, unlocked);
    }

    [Fact]
    public void GameUtils_ad_and_purchase_flags_are_set_through_WJUtils()
    {
        // The flags are shared: values set through GameUtils are read by WJUtils, and the reverse.
        // The finally block puts ads-removed back; IAP-disabled is cleared in the body.
        try
        {
            GameUtils.SetAdsRemoved(true);
            GameUtils.SetIapDisabled(true);
            Assert.True(GameUtils.IsAdsRemoved());
            Assert.True(WJUtils.IsAdsRemoved());
            Assert.True(WJUtils.IsIapDisabled());

            GameUtils.SetAdsRemoved(false);
            WJUtils.SetIapDisabled(false);
            Assert.False(GameUtils.IsAdsRemoved());
            Assert.False(WJUtils.IsAdsRemoved());
            Assert.False(GameUtils.IsIapDisabled());
        }
        finally
        {
            GameUtils.SetAdsRemoved(false);
        }
    }

    // ---- J79: scene-graph lookups and component toggles ----

    [Fact]
    public void J79_GameUtils_finds_components_by_path_and_toggles_them()
    {
        // GetComponent follows the exact path, GetComponentStartWith matches the last segment by
        // prefix, and EnableBehaviour answers true once it has found and switched the sprite.
        // Switching the middle object off hides the coin in the hierarchy.
        GameObject box = new GameObject("CoinBox");
        GameObject coin = Child(Child(box, "frame"), "coin_gold");
        UISprite sprite = coin.AddComponent<UISprite>();

        Assert.Same(sprite, GameUtils.GetComponent<UISprite>(box, "frame/coin_gold"));
        Assert.Same(sprite, GameUtils.GetComponentStartWith<UISprite>(box, "frame/coin"));
        Assert.True(GameUtils.EnableBehaviour<UISprite>(coin, false));
        Assert.False(GameUtils.IsBehaviourEnabled<UISprite>(coin));
        GameUtils.ActiveGameObject(box, "frame", false);
        Assert.False(coin.activeInHierarchy);
    }

    [Fact]
    public void Path_lookups_take_direct_children_segment_by_segment()
    {
        // Each segment must name a direct child of the object reached so far: Hand is not a child
        // of Root, and a missing middle segment ends the search with null. The separator is an
        // argument, here a dot. StartWith matches the last segment by prefix by default, or by
        // substring with Contains, so _02 is found only in that mode.
        GameObject root = new GameObject("Root");
        GameObject hand = Child(Child(root, "Tip"), "Hand");
        GameObject deep = Child(hand, "collision_02");

        Assert.Same(hand, GameUtils.FindGameObjectByName(root, "Tip.Hand", "."));
        Assert.Null(GameUtils.FindGameObjectByName(root, "Hand"));
        Assert.Null(GameUtils.FindGameObjectByName(root, "Tip/Foot/Hand"));
        Assert.Null(GameUtils.FindGameObjectByName(null, "Tip"));
        Assert.Same(deep, GameUtils.FindGameObjectStartWith(root, "Tip/Hand/collision"));
        Assert.Same(deep, GameUtils.FindGameObjectStartWith(root, "Tip/Hand/_02", GameUtils.StringSearchType.Contains));
        Assert.Null(GameUtils.FindGameObjectStartWith(root, "Tip/Hand/_02"));
        Assert.Null(GameUtils.GetComponent<UISprite>(root, "Tip/Hand"));

        // An empty path leaves Hand's own active flag on.
        GameUtils.ActiveGameObject(root, "", false);
        Assert.True(hand.activeSelf);
    }

    [Fact]
    public void FindComponent_searches_children_only_when_asked_depth_first()
    {
        // a1 (under a) and b both carry a scroll bar. Without the child search only root itself is
        // looked at. With it the search finishes a's subtree before reaching b, so a1's scroll bar
        // wins even though b is the nearer child.
        GameObject root = new GameObject("Root");
        GameObject a = Child(root, "a");
        Child(a, "a1").AddComponent<UIScrollBar>();
        UIScrollBar second = Child(root, "b").AddComponent<UIScrollBar>();
        UIScrollBar first = a.transform.GetChild(0).GetComponent<UIScrollBar>();

        Assert.Null(GameUtils.FindComponent<UIScrollBar>(root, false));
        Assert.Same(first, GameUtils.FindComponent<UIScrollBar>(root, true));
        Assert.Same(second, GameUtils.FindComponent<UIScrollBar>(second.gameObject, false));
        Assert.Null(GameUtils.FindComponent<UIScrollBar>(null, true));
    }

    [Fact]
    public void Component_toggles_cover_behaviours_and_box_colliders_and_add_once()
    {
        GameObject go = new GameObject("Item");
        BoxCollider box = go.AddComponent<BoxCollider>();

        // BoxCollider is a Collider, not a Behaviour, yet it is switched; Transform has no enabled
        // flag, so the call answers false, as it does for a missing sprite. AddBehaviour returns
        // the existing component on its second call, and AddWidgetCollider returns the box already
        // there. The removals are checked after a frame because Unity destroys objects at the end
        // of the frame.
        Assert.True(GameUtils.EnableBehaviour<BoxCollider>(go, false));
        Assert.False(box.enabled);
        Assert.False(GameUtils.IsBehaviourEnabled<BoxCollider>(go));
        Assert.False(GameUtils.EnableBehaviour<Transform>(go, false));
        Assert.False(GameUtils.EnableBehaviour<UISprite>(go, true));
        Assert.False(GameUtils.IsBehaviourEnabled<UISprite>(null));

        UISprite sprite = GameUtils.AddBehaviour<UISprite>(go);
        Assert.Same(sprite, GameUtils.AddBehaviour<UISprite>(go));
        Assert.True(GameUtils.IsBehaviourEnabled<UISprite>(go));
        Assert.Same(box, GameUtils.AddWidgetCollider(go));

        GameUtils.DestroyBehaviour<UISprite>(go);
        GameUtils.LuaDestroy(box);
        Player.Frame();
        Assert.Null(go.GetComponent<UISprite>());
        Assert.Null(go.GetComponent<BoxCollider>());
    }

    [Fact]
    public void Widget_colliders_fit_the_widget_and_their_size_can_be_scaled()
    {
        // The collider takes the widget's 120 by 60 size, not the scaled one. Asking
        // GetBoxColliderSize for the scaled size gives 120 × 2 = 240 and 60 × 0.5 = 30. Its third
        // argument reads the BoxCollider2D instead. Null input gives zero or null.
        GameObject go = NGUITools.AddChild<UISprite>(new GameObject("Panel")).gameObject;
        go.GetComponent<UISprite>().SetDimensions(120, 60);
        go.transform.localScale = new Vector3(2f, 0.5f, 1f);

        Assert.Equal(new Vector3(120f, 60f, 0f), GameUtils.AddWidgetCollider(go).size);
        Assert.Equal(new Vector3(240f, 30f, 0f), GameUtils.GetBoxColliderSize(go, true));
        go.AddComponent<BoxCollider2D>().size = new Vector2(10f, 4f);
        Assert.Equal(new Vector3(10f, 4f, 0f), GameUtils.GetBoxColliderSize(go, false, true));
        Assert.Equal(Vector3.zero, GameUtils.GetBoxColliderSize(null));
        Assert.Null(GameUtils.AddWidgetCollider(null));
    }

    // ---- J80: coordinates, transforms and screen edges ----

    [Fact]
    public void J80_SetTransformOutScreen2D_puts_an_object_just_past_the_screen_corner()
    {
        // With the corner at (-681.5, -384) and the 30 by 40 object's diagonal of 50, the object
        // is placed 50 past both edges, and its localPosition is set to the result.
        GameObject root = UiRoot();
        GameObject boat = NGUITools.AddChild<UISprite>(root).gameObject;

        Vector3 placed = GameUtils.SetTransformOutScreen2D(boat, 30f, 40f, AnchorType.BottomLeft);

        Near(new Vector3(-681.5f - 50f, -384f - 50f, 0f), placed);
        Near(placed, boat.transform.localPosition);
    }

    [Theory]
    [InlineData(AnchorType.Left, -731.5f, 0f)]
    [InlineData(AnchorType.TopLeft, -731.5f, 434f)]
    [InlineData(AnchorType.Top, 0f, 434f)]
    [InlineData(AnchorType.TopRight, 731.5f, 434f)]
    [InlineData(AnchorType.Right, 731.5f, 0f)]
    [InlineData(AnchorType.BottomRight, 731.5f, -434f)]
    [InlineData(AnchorType.Bottom, 0f, -434f)]
    public void Each_anchor_edge_places_the_object_off_screen_by_its_diagonal_plus_the_offset(AnchorType anchor, float x, float y)
    {
        // Each edge adds the diagonal 50 only along its own axes, so Left keeps y at 0 and Top
        // keeps x at 0. The offset (5, -5, 1) is added to the result. The last argument false
        // returns the spot without moving the object.
        GameObject root = UiRoot();
        Transform boat = NGUITools.AddChild<UISprite>(root).transform;

        Vector3 placed = GameUtils.SetTransformOutScreen2D(boat, 30f, 40f, anchor, new Vector3(5f, -5f, 1f), false);

        Near(new Vector3(x + 5f, y - 5f, 1f), placed);
        Assert.Equal(Vector3.zero, boat.localPosition);
    }

    [Fact]
    public void The_center_anchor_or_no_UI_camera_gives_ErrVector3()
    {
        // The boat is not under the UI root yet, so no UI camera is found and the result is
        // ErrVector3. Under the root, Center has no outside spot and gives ErrVector3 too. In
        // neither case is the object moved.
        GameObject boat = new GameObject("Boat");
        Assert.Equal(GameUtils.ErrVector3, GameUtils.SetTransformOutScreen2D(boat, 30f, 40f, AnchorType.Left));

        GameObject root = UiRoot();
        boat.transform.SetParent(root.transform, false);
        Assert.Equal(GameUtils.ErrVector3, GameUtils.SetTransformOutScreen2D(boat, 30f, 40f, AnchorType.Center));
        Assert.Equal(new Vector3(-9999f, -9999f, -9999f), GameUtils.ErrVector3);
        Assert.Equal(Vector3.zero, boat.transform.localPosition);
    }

    [Fact]
    public void SetTransformOutScreenByParent2D_moves_the_parent_so_the_child_leaves_by_one_offset()
    {
        // Boat sits at (20, 10) in Group. The call moves Group so that Boat lands at the right
        // edge plus the diagonal, 681.5 + 50 = 731.5, with y given by the offset's 7 and Boat's
        // own 10 cancelled out. Center again leaves Group where it was.
        GameObject root = UiRoot();
        GameObject group = Child(root, "Group");
        GameObject boat = Child(group, "Boat", 20f, 10f);
        Vector3 offset = new Vector3(0f, 7f, 0f);

        GameUtils.SetTransformOutScreenByParent2D(boat, group, 30f, 40f, AnchorType.Right, offset);

        Near(new Vector3(731.5f, 7f, 0f), GameUtils.World2Location(root, boat.transform.position, true));
        Vector3 before = group.transform.localPosition;
        GameUtils.SetTransformOutScreenByParent2D(boat, group, 30f, 40f, AnchorType.Center, offset);
        Assert.Equal(before, group.transform.localPosition);
    }

    [Fact]
    public void World_and_local_points_convert_through_the_parent_or_the_object_itself()
    {
        // Parent at x 10 with scale 2 puts Child (local 5) at world x 20. By default points
        // convert through the parent's space: (30 - 10) / 2 = 10 and 4 / 2 = 2. With true they use
        // Child's own space: (30 - 20) / 2 = 5. Location2World without a point gives the object's
        // own world position. A null object passes the point through, or gives ErrVector3 when
        // there is no point.
        GameObject parent = new GameObject("Parent");
        parent.transform.position = new Vector3(10f, 0f, 0f);
        parent.transform.localScale = new Vector3(2f, 2f, 2f);
        GameObject child = Child(parent, "Child", 5f, 0f);
        Vector3 world = new Vector3(30f, 4f, 0f);

        Near(new Vector3(10f, 2f, 0f), GameUtils.World2Location(child, world));
        Near(new Vector3(5f, 2f, 0f), GameUtils.World2Location(child, world, true));
        Near(world, GameUtils.Location2World(child, new Vector3(10f, 2f, 0f)));
        Near(new Vector3(20f, 0f, 0f), GameUtils.Location2World(child));
        Near(new Vector3(10f, 0f, 0f), GameUtils.Location2World(parent));

        Assert.Equal(world, GameUtils.World2Location((GameObject)null, world));
        Assert.Equal(world, GameUtils.Location2World((GameObject)null, world));
        Assert.Equal(GameUtils.ErrVector3, GameUtils.Location2World((GameObject)null));
    }

    [Fact]
    public void Transform_helpers_copy_poses_and_return_changed_positions_without_applying_them()
    {
        GameObject from = new GameObject("From");
        GameObject parent = new GameObject("Parent");
        parent.transform.position = new Vector3(100f, 0f, 0f);
        GameObject to = Child(parent, "To");
        from.transform.position = new Vector3(1f, 2f, 3f);
        from.transform.localScale = new Vector3(2f, 2f, 2f);

        // With false the world position is copied, so To, under a parent at x 100, ends at world
        // (1, 2, 3). By default the values land in To's local position and scale. The OnlySet and
        // OnlyAdd helpers only return the changed vector (1 + 1 and 2 + 2 for the add); To stays
        // at (1, 2, 3). An axis outside x, y and z, or a null object, gives ErrVector3.
        GameUtils.CopyTransform(to, from, false);
        Near(new Vector3(1f, 2f, 3f), to.transform.position);
        GameUtils.CopyTransform(to, from);
        Near(new Vector3(1f, 2f, 3f), to.transform.localPosition);
        Assert.Equal(new Vector3(2f, 2f, 2f), to.transform.localScale);

        Assert.Equal(new Vector3(1f, 9f, 3f), GameUtils.OnlySetOneTransform(to, 9f, GameUtils.PointType.y));
        Assert.Equal(new Vector3(7f, 8f, 3f), GameUtils.OnlySetXYTransform(7f, 8f, to));
        Assert.Equal(new Vector3(2f, 4f, 3f), GameUtils.OnlyAddXYTransform(1f, 2f, to));
        Assert.Equal(new Vector3(1f, 2f, 3f), to.transform.localPosition);
        Assert.Equal(GameUtils.ErrVector3, GameUtils.OnlySetOneTransform(to, 9f, GameUtils.PointType.w));
        Assert.Equal(GameUtils.ErrVector3, GameUtils.OnlyAddXYTransform(1f, 2f, null));
    }

    [Fact]
    public void Parent_tree_scale_and_angles_add_up_to_the_given_ancestor()
    {
        GameObject top = new GameObject("Top");
        GameObject mid = Child(top, "Mid");
        GameObject leaf = Child(mid, "Leaf");
        top.transform.localScale = new Vector3(2f, 2f, 2f);
        mid.transform.localScale = new Vector3(3f, 1f, 1f);
        leaf.transform.localScale = new Vector3(0.5f, 1f, 1f);
        top.transform.localEulerAngles = new Vector3(0f, 0f, 30f);
        mid.transform.localEulerAngles = new Vector3(0f, 0f, 10f);
        leaf.transform.localEulerAngles = new Vector3(0f, 0f, 5f);

        // Scales multiply from the leaf up to and including the given ancestor: 0.5 × 3 = 1.5 for
        // Mid, and 0.5 × 3 × 2 = 3 for the whole chain when it is null. An object that is not
        // above the leaf gives the leaf's own scale, and a null leaf gives one. Angles add the
        // same way: 5 + 10 = 15 and 5 + 10 + 30 = 45.
        Assert.Equal(new Vector3(1.5f, 1f, 1f), GameUtils.GetParentTreeScale(leaf, mid));
        Assert.Equal(new Vector3(3f, 2f, 2f), GameUtils.GetParentTreeScale(leaf, null));
        Assert.Equal(new Vector3(0.5f, 1f, 1f), GameUtils.GetParentTreeScale(leaf, new GameObject("Elsewhere")));
        Assert.Equal(Vector3.one, GameUtils.GetParentTreeScale(null, top));
        Near(new Vector3(0f, 0f, 15f), GameUtils.GetParentTreeEulerAngles(leaf, mid));
        Near(new Vector3(0f, 0f, 45f), GameUtils.GetParentTreeEulerAngles(leaf, null));
    }

    [Fact]
    public void Screen_points_come_from_the_UI_camera_in_NGUI_units()
    {
        GameObject root = UiRoot();
        GameObject panel = Child(root, "Panel", 100f, 0f);

        // Results are in the local space of the object's parent, so under Panel, shifted 100
        // right, the left edge reads -681.5 - 100 = -781.5. GetScreenPoint2D gives a world point,
        // which the root's scale turns back into UI units. A quarter of the way across 1363 units
        // from -681.5 is -340.75, and 1 is the top edge at 384.
        Near(new Vector3(-781.5f, -384f, 0f), GameUtils.GetBottomLeft(Child(panel, "Item")));
        Near(new Vector3(681.5f, 384f, 0f), GameUtils.GetTopRight(Child(root, "Item")));
        Vector2 quarter = GameUtils.GetScreenPoint2D(0.25f, 1f) / root.transform.localScale.x;
        Near(new Vector3(-340.75f, 384f, 0f), quarter);
        Near(new Vector3(0f, -681.5f, 0f), GameUtils.GetNGUIScreenPoint(new Vector3(0f, -1f, 0f)));
    }

    [Fact]
    public void Nine_positions_surround_the_center_and_drop_a_zero_axis()
    {
        List<Vector3> list = new List<Vector3> { Vector3.one };
        // The list is cleared first (nine entries, not ten). It is then filled with the centre and
        // its eight neighbours ±2 in x and ±3 in y around (1, 1), such as (-1, 4) and (3, -2).
        // With the vector form and a zero x half-size, the points that would repeat are left out,
        // and only the centre and ±3 in y remain.
        GameUtils.Get9Position2D(new Vector3(1f, 1f, 0f), 2f, 3f, ref list);
        Assert.Equal(9, list.Count);
        Assert.Equal(9, list.Distinct().Count());
        Assert.Contains(new Vector3(-1f, 4f, 0f), list);
        Assert.Contains(new Vector3(3f, -2f, 0f), list);

        GameUtils.Get9Position2D(Vector3.zero, new Vector3(0f, 3f), ref list);
        Assert.Equal(new[] { Vector3.zero, new Vector3(0f, 3f, 0f), new Vector3(0f, -3f, 0f) }, list);
    }

    // ---- J81: vector maths and random numbers ----

    [Fact]
    public void J81_GameUtils_trims_and_divides_vectors()
    {
        Vector4 v = new Vector4(-2f, 4f, 1f, 0f);

        // Each trim divides the whole vector by a single number: VectorTrim1 and VectorTrim2 by 2
        // here, VectorTrim3 by 4. With this divisor VectorDivVector1st changes only x, -2 / 2 =
        // -1.
        Assert.Equal(new Vector4(-1f, 2f, 0.5f, 0f), GameUtils.VectorTrim2(v));
        Assert.Equal(new Vector4(-0.5f, 1f, 0.25f, 0f), GameUtils.VectorTrim3(v));
        Assert.Equal(new Vector4(-1f, 2f, 0.5f, 0f), GameUtils.VectorTrim1(v));
        Assert.Equal(new Vector4(-1f, 4f, 1f, 0f), GameUtils.VectorDivVector1st(v, new Vector4(2f, 0f, 0f, 0f)));
    }

    [Fact]
    public void Vector_rules_choose_components_and_leave_degenerate_input_unchanged()
    {
        // The bool arguments pick which components a trim looks at. For (1, -1, 4, 2): VectorTrim1
        // leaves it as is when led by x (1), and divides by 4 when given z. With no component
        // picked, VectorTrim2 and VectorTrim3 return it unchanged. VectorTrim2 given w divides by
        // 2. The two inputs with zeros come back unchanged.
        Vector4 v = new Vector4(1f, -1f, 4f, 2f);

        Assert.Equal(v, GameUtils.VectorTrim1(v));
        Assert.Equal(new Vector4(0.25f, -0.25f, 1f, 0.5f), GameUtils.VectorTrim1(v, false, false, true));
        Assert.Equal(v, GameUtils.VectorTrim2(v, false, false));
        Assert.Equal(v, GameUtils.VectorTrim3(v, false, false));
        Assert.Equal(new Vector4(0.5f, -0.5f, 2f, 1f), GameUtils.VectorTrim2(v, false, false, false, true));
        Assert.Equal(new Vector4(0f, 4f, 1f, 0f), GameUtils.VectorTrim2(new Vector4(0f, 4f, 1f, 0f)));
        Assert.Equal(new Vector4(0f, 0f, 1f, 0f), GameUtils.VectorTrim3(new Vector4(0f, 0f, 1f, 0f)));
        Assert.Equal(new Vector4(0.25f, -0.25f, 1f, 0.5f), GameUtils.VectorTrim3(v, true, true, true, true));

        // Multiplies component by component, w included (2 × 0 = 0); the Lua form drops w.
        Assert.Equal(new Vector4(2f, -3f, 8f, 0f), GameUtils.VectorMulVector1st(v, new Vector4(2f, 3f, 2f, 0f)));
        Assert.Equal(new Vector3(2f, -3f, 8f), GameUtils.LuaVector3MulVector3(v, new Vector3(2f, 3f, 2f)));
        Assert.Equal(new Vector4(1f, 9f, 4f, 2f), GameUtils.OnlySetVectorOne(9f, v, GameUtils.PointType.y));
        Assert.Equal(new Vector4(1f, -1f, 4f, 9f), GameUtils.OnlySetVectorOne(9f, v, GameUtils.PointType.w));
        Assert.Equal(new Vector4(7f, 8f, 4f, 2f), GameUtils.OnlySetVectorXY(7f, 8f, v));
        // Traced: 30 / 10 = 3, and (2, 3) × 3 = (6, 9).
        Assert.Equal(new Vector2(6f, 9f), GameUtils.GetDrawScaleMatch(new Vector2(30f, 0f), new Vector2(10f, 5f), new Vector2(2f, 3f)));
    }

    [Fact]
    public void GetRad2D_is_the_unit_direction_from_the_second_object_to_the_first()
    {
        // From sits at local (1, 1) under a parent scaled by 2, so its world point is (2, 2). Up
        // is (6, 8) away, length 10, which gives (0.6, 0.8); Down is (6, -8) away. A null second
        // object gives zero.
        GameObject parent = new GameObject("Parent");
        parent.transform.localScale = new Vector3(2f, 2f, 2f);
        GameObject from = Child(parent, "From", 1f, 1f);
        GameObject up = new GameObject("Up");
        up.transform.position = new Vector3(8f, 10f, 0f);
        GameObject down = new GameObject("Down");
        down.transform.position = new Vector3(8f, -6f, 0f);

        Near(new Vector2(0.6f, 0.8f), GameUtils.GetRad2D(up, from));
        Near(new Vector2(0.6f, -0.8f), GameUtils.GetRad2D(down, from));
        Assert.Equal(Vector2.zero, GameUtils.GetRad2D(up, null));
    }

    [Theory]
    [InlineData(5f, 3f, true)]
    [InlineData(2f, 3f, false)]
    [InlineData(-5f, -3f, true)]
    [InlineData(-2f, -3f, false)]
    [InlineData(-7f, 0.009f, true)]
    [InlineData(-7f, 0.011f, false)]
    public void CompareAbs_is_true_past_the_reference_in_its_direction_or_near_zero(float num, float reference, bool passed)
    {
        // A number passes when it lies beyond the reference on the reference's side: 5 past 3, -5
        // past -3. Near-zero begins somewhere between 0.009 and 0.011: a reference of 0.009 counts
        // as zero and lets -7 pass, while 0.011 does not.
        Assert.Equal(passed, GameUtils.CompareAbs(num, reference));
    }

    [Fact]
    public void FloatEquals_allows_half_a_fixed_step_and_ColorTrim_reads_bytes()
    {
        // The tolerance is half of Time.fixedDeltaTime. The first two checks fit a step of 0.02,
        // where a gap of 0.0099 passes and 0.0101 fails; after setting 0.1, a gap of 0.049 passes.
        // ColorTrim reads components above 1 as bytes (255 → 1, 51 → 0.2), keeps 0.5 as it is, and
        // clamps 300 to 1.
        Assert.True(GameUtils.FloatEquals(1f, 1.0099f));
        Assert.False(GameUtils.FloatEquals(1f, 1.0101f));
        Time.fixedDeltaTime = 0.1f;
        Assert.True(GameUtils.FloatEquals(1f, 1.049f));

        Color c = new Color(255f, 51f, 0.5f, 300f);
        GameUtils.ColorTrim(ref c);
        Assert.Equal(new Color(1f, 0.2f, 0.5f, 1f), c);
    }

    [Fact]
    public void Random0_1_steps_by_hundredths_and_RandomInt_covers_0_to_n_minus_1()
    {
        // Over 300 draws, every float must be a whole number of hundredths in [0, 1], and
        // RandomInt(3) must produce each of 0, 1 and 2.
        HashSet<int> ints = new HashSet<int>();
        for (int i = 0; i < 300; i++)
        {
            float f = GameUtils.Random0_1();
            Assert.InRange(f, 0f, 1f);
            Assert.Equal(Math.Round(f * 100f), f * 100f, 3);
            ints.Add(GameUtils.RandomInt(3));
        }
        Assert.Equal(new[] { 0, 1, 2 }, ints.OrderBy(n => n));
    }

    // ---- J82: textures on disk ----

    [Fact]
    public void J82_A_texture_saved_to_the_persistent_folder_reads_back_and_can_be_removed()
    {
        // The file lands at persistentDataPath/avatar.png, as the log line shows, and the pixels
        // survive the PNG round trip. After removal the file is gone and reading gives null.
        Assert.True(GameUtils.SaveTextureToPersistent(Checker(), "avatar"));

        Texture2D back = GameUtils.GetTextureFrom("avatar");

        string path = Application.persistentDataPath + "/avatar.png";
        Assert.Contains("Log: GetTextureFrom   =========== " + path, Logs);
        Assert.Equal(Checker().GetPixels(), back.GetPixels());
        Assert.True(GameUtils.RemoveTextureToPersistent("avatar"));
        Assert.False(File.Exists(path));
        Assert.Null(GameUtils.GetTextureFrom("avatar"));
    }

    [Fact]
    public void Missing_textures_and_files_give_null_or_false()
    {
        // None of these calls throws: a null texture is not saved, a missing file is not found,
        // read or removed, and this helper does not turn a RenderTexture into a Texture2D.
        string path = Path.Combine(Application.temporaryCachePath, "none.png");

        Assert.False(GameUtils.SaveTexture(null, path));
        Assert.False(GameUtils.FileExists(path));
        Assert.Null(GameUtils.GetTexture(path));
        Assert.False(GameUtils.RemoveTexture(path));
        Assert.False(GameUtils.RemoveTextureToPersistent("none"));
        Assert.Null(GameUtils.GetSprite("none"));
        Assert.Null(GameUtils.Texture2Texture2D(new RenderTexture(2, 2, 0)));
    }

    [Fact]
    public void GetSprite_wraps_the_whole_persistent_texture()
    {
        // The sprite covers the whole 2 by 2 texture, with its pivot in pixels at the centre (1,
        // 1).
        GameUtils.SaveTextureToPersistent(Checker(), "face");

        Sprite sprite = GameUtils.GetSprite("face");

        Assert.Equal(new Rect(0f, 0f, 2f, 2f), sprite.rect);
        Assert.Equal(new Vector2(1f, 1f), sprite.pivot);
        Assert.Equal(Checker().GetPixels(), sprite.texture.GetPixels());
    }

    [Fact]
    public void SetTexture2UITexture_prefers_Resources_then_reads_a_file()
    {
        // A 4 by 2 PNG under Resources/Icons and a 2 by 2 file on disk tell the two sources apart
        // by width. The single-path form loads from Resources. The child-name form finds Photo
        // under Frame and reads the file. A missing resource, a missing child, or Frame itself (no
        // UITexture) all give false and leave the last texture, 2 wide, in place.
        string resources = Path.Combine(Application.dataPath, "Resources", "Icons");
        Directory.CreateDirectory(resources);
        File.WriteAllBytes(Path.Combine(resources, "cat.png"), new Texture2D(4, 2).EncodeToPNG());
        string file = Path.Combine(Application.temporaryCachePath, "photo.png");
        GameUtils.SaveTexture(Checker(), file);
        GameObject frame = new GameObject("Frame");
        UITexture ut = Child(frame, "Photo").AddComponent<UITexture>();

        Assert.True(GameUtils.SetTexture2UITexture(ut.transform, "Icons/cat"));
        Assert.Equal(4, ut.mainTexture.width);
        Assert.True(GameUtils.SetTexture2UITexture(frame, "Photo", file));
        Assert.Equal(Checker().GetPixels(), ((Texture2D)ut.mainTexture).GetPixels());

        Assert.False(GameUtils.SetTexture2UITexture(ut, "Icons/dog"));
        Assert.False(GameUtils.SetTexture2UITexture(frame, "Nothing", file));
        Assert.False(GameUtils.SetTexture2UITexture(frame, file));
        Assert.Equal(2, ut.mainTexture.width);
    }

    // ---- J83: 2D ray hit tests ----

    [Fact]
    public void J83_RayCastHit2D_tells_whether_a_probe_is_over_the_target()
    {
        // Basket is a 100 by 100 collider at x 200. Apple at (230, 40) is 30 and 40 off its
        // centre, so inside; at (300, 0) it is 100 off, so outside.
        GameObject root = UiRoot();
        GameObject basket = Widget(root, "Basket", 200f, 0f, 100, 100);
        GameObject apple = Child(root, "Apple", 230f, 40f);

        Assert.True(GameUtils.RayCastHit2D(basket, apple));
        apple.transform.localPosition = new Vector3(300f, 0f, 0f);
        Assert.False(GameUtils.RayCastHit2D(basket, apple));
        Assert.True(GameUtils.RayCastHit2D(basket, basket.transform.position));
    }

    [Fact]
    public void RayCastHit2D_needs_a_camera_and_objects_and_keeps_to_the_layer_and_distance()
    {
        // Under a plain panel there is no UI camera and the check fails; passing an orthographic
        // camera makes it work. Under the UI root, a null probe or target gives false, and the UI
        // layer mask misses the basket on the default layer. Once it is moved to layer 5, Unity's
        // UI layer, it is hit. A maximum distance of 5 gives false.
        GameObject basket = Widget(new GameObject("Panel"), "Basket", 0f, 0f, 100, 100);
        Assert.False(GameUtils.RayCastHit2D(basket, basket));
        Camera given = new GameObject("Camera").AddComponent<Camera>();
        given.orthographic = true;
        given.transform.position = new Vector3(30f, 0f, -10f);
        Assert.True(GameUtils.RayCastHit2D(basket, basket, given));
        UnityEngine.Object.Destroy(given.gameObject);
        Player.Frame();

        GameObject root = UiRoot();
        basket.transform.SetParent(root.transform, false);
        Assert.False(GameUtils.RayCastHit2D(basket, (GameObject)null));
        Assert.False(GameUtils.RayCastHit2D(null, Vector3.zero));
        Assert.False(GameUtils.RayCastHit2D(basket, basket, "UI"));
        basket.layer = 5;
        Assert.True(GameUtils.RayCastHit2D(basket, basket, "UI"));
        Assert.False(GameUtils.RayCastHit2D(basket, basket, "UI", 5f));
    }

    [Fact]
    public void The_best_hit_has_most_sample_hits_then_is_nearest_and_exact_ties_are_drawn()
    {
        GameObject root = UiRoot();
        // Ranking counts sample hits around the view's point, then prefers the nearer centre.
        // Small (20 wide) loses to Big (200 wide) on hits. By default View itself is passed over;
        // with false its 400 square wins. NearBig, as large as Big but 20 from the centre rather
        // than 30, wins the tie on hits. Moved to -30 it is exactly as far as Big, and over 40
        // calls both get picked, so exact ties are settled at random.
        GameObject view = Widget(root, "View", 0f, 0f, 400, 400);
        GameObject small = Widget(root, "Small", 0f, 0f, 20, 20);
        GameObject big = Widget(root, "Big", 30f, 0f, 200, 200);
        GameObject nearBig = Widget(root, "NearBig", 20f, 0f, 200, 200);
        List<GameObject> list = new List<GameObject> { view, small, big };

        Assert.Same(big, GameUtils.UtilRaycastHitBest2D(ref list, view, 50f, 50f));
        Assert.Same(view, GameUtils.UtilRaycastHitBest2D(ref list, view, 50f, 50f, false));
        list.Add(nearBig);
        Assert.Same(nearBig, GameUtils.UtilRaycastHitBest2D(ref list, view, 50f, 50f));

        nearBig.transform.localPosition = new Vector3(-30f, 0f, 0f);
        HashSet<GameObject> picked = new HashSet<GameObject>();
        for (int i = 0; i < 40; i++) picked.Add(GameUtils.UtilRaycastHitBest2D(ref list, view, 50f, 50f));
        Assert.Equal(new[] { "Big", "NearBig" }, picked.Select(p => p.name).OrderBy(n => n));
    }

    [Fact]
    public void No_best_hit_without_a_hit_a_view_point_or_candidates()
    {
        // Far, 500 right and 50 wide, is hit by no sample and gives null; moved to (100, 100) it
        // is hit and returned. A null view or an empty list gives null.
        GameObject root = UiRoot();
        GameObject view = Child(root, "View");
        GameObject far = Widget(root, "Far", 500f, 0f, 50, 50);
        List<GameObject> list = new List<GameObject> { far };

        Assert.Null(GameUtils.UtilRaycastHitBest2D(ref list, view, -1f, 0f));
        far.transform.localPosition = new Vector3(100f, 100f, 0f);
        Assert.Same(far, GameUtils.UtilRaycastHitBest2D(ref list, view, -1f, 0f));
        Assert.Null(GameUtils.UtilRaycastHitBest2D(ref list, null));
        List<GameObject> empty = new List<GameObject>();
        Assert.Null(GameUtils.UtilRaycastHitBest2D(ref empty, view));
    }

    // ---- J84: NGUI widget helpers ----

    [Fact]
    public void J84_ConfineWidget_fits_the_longest_side_into_the_limit_shortest_side()
    {
        // The sprite is 200 by 100 and the slot's shorter side is 80. The icon ends up 80 wide and
        // 20 high, which follows from 80 for the longer side, the sprite's 2:1 shape and the (1,
        // 0.5) factors. A target without a widget gives false.
        UISprite icon = new GameObject("Icon").AddComponent<UISprite>();
        icon.atlas = Atlas("star");
        icon.spriteName = "star";
        UIWidget slot = new GameObject("Slot").AddComponent<UITexture>();
        slot.SetDimensions(80, 120);

        Assert.True(GameUtils.ConfineWidget(icon.gameObject, slot.gameObject, new Vector2(1f, 0.5f)));

        Assert.Equal(80, icon.width);
        Assert.Equal(20, icon.height);
        Assert.False(GameUtils.ConfineWidget(icon.gameObject, new GameObject("Plain"), Vector2.one));
    }

    [Fact]
    public void Widget_sizes_and_scales_read_the_widget_or_give_minus_one()
    {
        // A is 100 by 50 scaled by 2; B is 400 by 25. Plain size reads ignore scale. With true the
        // scale is applied, so half of 200 by 100 is (100, 50), and 25% by 5% of it is (50, 5).
        // Widget2Scale divides A's scaled size by the other size: 200/400 = 0.5 and 100/25 = 4, or
        // 200/100 = 2 and 100/100 = 1 against a vector. A z of -1 marks a missing widget.
        UISprite a = new GameObject("A").AddComponent<UISprite>();
        a.SetDimensions(100, 50);
        a.transform.localScale = new Vector3(2f, 2f, 1f);
        UISprite b = new GameObject("B").AddComponent<UISprite>();
        b.SetDimensions(400, 25);
        GameObject plain = new GameObject("Plain");

        Assert.Equal(new Vector3(100f, 50f, 1f), GameUtils.GetWidgetSize2D(a.gameObject));
        Assert.Equal(new Vector3(100f, 50f, 1f), GameUtils.GetWidgetHalfSize2D(a.gameObject, true));
        Assert.Equal(new Vector3(50f, 5f, 1f), GameUtils.GetWidgetPerSize2D(a.gameObject, 0.25f, 0.05f, true));
        Assert.Equal(new Vector3(0f, 0f, -1f), GameUtils.GetWidgetSize2D(plain));
        Assert.Equal(new Vector3(0.5f, 4f, 1f), GameUtils.Widget2Scale(a.gameObject, b.gameObject));
        Assert.Equal(new Vector4(2f, 1f, 1f, 0f), GameUtils.Widget2Scale(a.gameObject, new Vector3(100f, 100f)));
        Assert.Equal(new Vector3(0f, 0f, -1f), GameUtils.Widget2Scale(a.gameObject, plain));
        Assert.Equal(new Vector4(0f, 0f, -1f, 0f), GameUtils.Widget2Scale(null, Vector3.one));
    }

    [Fact]
    public void ChangeUIPanel_moves_the_widget_and_its_children_only_when_asked()
    {
        // Each overload, whether given GameObjects, a panel or the widget, moves Card alone when
        // the last argument is false, so Badge stays on From. With true, Badge follows. A target
        // without a UIPanel gives null.
        UIPanel from = new GameObject("From").AddComponent<UIPanel>();
        UIPanel to = new GameObject("To").AddComponent<UIPanel>();
        UISprite card = NGUITools.AddChild<UISprite>(from.gameObject);
        UISprite badge = NGUITools.AddChild<UISprite>(card.gameObject);

        Assert.Same(card, GameUtils.ChangeUIPanel(card.gameObject, to.gameObject, false));
        Assert.Same(to, card.panel);
        GameUtils.ChangeUIPanel(card.gameObject, from, false);
        Assert.Same(from, card.panel);
        GameUtils.ChangeUIPanel(card, to.gameObject, false);
        Assert.Same(to, card.panel);
        Assert.Same(from, badge.panel);

        GameUtils.ChangeUIPanel(card, to, true);
        Assert.Same(to, badge.panel);
        Assert.Null(GameUtils.ChangeUIPanel(card.gameObject, new GameObject("NoPanel"), true));
    }

    [Fact]
    public void Depth_and_alpha_setters_take_widgets_and_refuse_other_objects()
    {
        UISprite sprite = new GameObject("Sprite").AddComponent<UISprite>();
        UITexture texture = new GameObject("Texture").AddComponent<UITexture>();
        UILabel label = new GameObject("Label").AddComponent<UILabel>();

        // AddDepth adds to the current depth (4 + 3 = 7). SetAlpha accepts sprites and textures
        // but answers false for a label, and an object without a widget is refused.
        Assert.True(GameUtils.SetDepth(sprite.gameObject, 4));
        Assert.True(GameUtils.AddDepth(sprite.gameObject, 3));
        Assert.Equal(7, sprite.depth);
        Assert.False(GameUtils.AddDepth(new GameObject("Plain"), 3));
        Assert.True(GameUtils.SetAlpha(sprite.gameObject, 0.25f));
        Assert.True(GameUtils.SetAlpha(texture.gameObject, 0.5f));
        Assert.False(GameUtils.SetAlpha(label.gameObject, 0.5f));
        Assert.Equal(0.25f, sprite.alpha);
        Assert.Equal(0.5f, texture.alpha);
    }

    [Fact]
    public void DoAplha_fades_textures_and_sprites_or_any_widget_with_an_ease()
    {
        UITexture texture = new GameObject("Texture").AddComponent<UITexture>();
        UILabel label = new GameObject("Label").AddComponent<UILabel>();
        label.color = new Color(1f, 0f, 0f, 1f);

        // The texture fades to 0 with the default ease and the label to 0.2 linearly, both over
        // 0.5 s. After 15 frames both lie between their ends; after 35 both are done. Only the
        // label's alpha changes; its red stays.
        GameUtils.DoAplha(texture.gameObject, 0f, 0.5f);
        GameUtils.DoAplha(label.gameObject, 0.2f, 0.5f, Ease.Linear);
        Player.Frames(15);
        Assert.InRange(texture.alpha, 0.01f, 0.99f);
        Assert.InRange(label.alpha, 0.21f, 0.99f);
        Player.Frames(20);

        Assert.Equal(0f, texture.alpha);
        Assert.Equal(0.2f, label.color.a, 4);
        Assert.Equal(Color.red, new Color(label.color.r, label.color.g, label.color.b));
    }

    [Fact]
    public void SetSprite_takes_only_names_the_atlas_holds()
    {
        // A prefab file in Resources/Atlases describes an atlas that holds only dog. The name-only
        // form checks the sprite's current atlas, so owl works and dog fails. The path form fails
        // when the loaded atlas lacks the name or cannot be loaded, leaving the sprite at owl.
        // When it succeeds, the sprite switches to the loaded atlas.
        string atlases = Path.Combine(Application.dataPath, "Resources", "Atlases");
        Directory.CreateDirectory(atlases);
        File.WriteAllText(Path.Combine(atlases, "Animals.prefab"),
            "{\"components\": [{\"type\": \"UIAtlas\", \"spriteList\": [{\"name\": \"dog\", \"width\": 10, \"height\": 10}]}]}");
        UISprite sprite = new GameObject("Sprite").AddComponent<UISprite>();
        sprite.atlas = Atlas("cat", "owl");
        sprite.spriteName = "cat";

        Assert.True(GameUtils.SetSprite(sprite.gameObject, "owl"));
        Assert.False(GameUtils.SetSprite(sprite.gameObject, "dog"));
        Assert.False(GameUtils.SetSprite(sprite.gameObject, "Atlases/Animals", "owl"));
        Assert.False(GameUtils.SetSprite(sprite.gameObject, "Atlases/Plants", "dog"));
        Assert.Equal("owl", sprite.spriteName);

        Assert.True(GameUtils.SetSprite(sprite.gameObject, "Atlases/Animals", "dog"));
        Assert.Equal("dog", sprite.spriteName);
        Assert.NotNull(sprite.atlas.GetSprite("dog"));
        Assert.False(GameUtils.SetSprite(new GameObject("Plain"), "dog"));
    }

    [Fact]
    public void SpringPanelBegin_replaces_a_running_spring_and_springs_to_the_target()
    {
        // A spring toward (0, -500) is already running. SpringPanelBegin returns the view's
        // SpringPanel carrying the new strength; after 120 frames the view rests at (100, 0) and
        // the spring has switched itself off.
        GameObject view = new GameObject("ScrollView");
        SpringPanel.Begin(view, new Vector3(0f, -500f, 0f), 8f);

        SpringPanel sp = GameUtils.SpringPanelBegin(view, new Vector3(100f, 0f, 0f), 12f);
        Player.Frames(120);

        Assert.Equal(12f, sp.strength);
        Assert.Same(sp, view.GetComponent<SpringPanel>());
        Near(new Vector3(100f, 0f, 0f), view.transform.localPosition);
        Assert.False(sp.enabled);
    }

    // ---- J85: strings, numbers and dates for Lua ----

    [Fact]
    public void J85_GameUtils_reads_numbers_in_names_and_splits_template_strings()
    {
        // An empty field between two separators is kept. The first-number and last-number helpers
        // read whole digit runs, so item_12_3 gives 12 and 3.
        List<string> fields = new List<string>();

        GameUtils.DisassembleString("a||b", ref fields, "|");

        Assert.Equal(new[] { "a", "", "b" }, fields);
        Assert.Equal("3", GameUtils.GetStringLastNumber("item_12_3"));
        Assert.Equal("12", GameUtils.GetStringFristNumber("item_12_3"));
    }

    [Theory]
    [InlineData("a,b,c", new[] { "a", "b", "c" })]
    [InlineData(",ab,,c,", new[] { "ab", "", "c" })]
    [InlineData("x", new[] { "x" })]
    public void DisassembleString_keeps_inner_empty_fields_and_drops_outer_separators(string text, string[] expected)
    {
        // The default separator is a comma. Separators at either end add no empty field, while the
        // empty field between ab and c is kept.
        List<string> fields = new List<string>();
        GameUtils.DisassembleString(text, ref fields);
        Assert.Equal(expected, fields);
    }

    [Fact]
    public void DisassembleString_appends_and_ignores_missing_input()
    {
        // Results are appended to the list. Empty or null text, an empty separator and a null list
        // add nothing and do not throw; only the ; split adds a and b after kept.
        List<string> fields = new List<string> { "kept" };

        GameUtils.DisassembleString("", ref fields);
        GameUtils.DisassembleString(null, ref fields);
        GameUtils.DisassembleString("a,b", ref fields, "");
        List<string> none = null;
        GameUtils.DisassembleString("a,b", ref none);
        GameUtils.DisassembleString("a;b", ref fields, ";");

        Assert.Equal(new[] { "kept", "a", "b" }, fields);
    }

    [Theory]
    [InlineData("lv3_item12x7", 0, true, "3")]
    [InlineData("lv3_item12x7", 1, true, "12")]
    [InlineData("lv3_item12x7", 0, false, "7")]
    [InlineData("lv3_item12x7", 2, false, "3")]
    [InlineData("lv3_item12x7", 3, true, "")]
    [InlineData("lv3_item12x7", -1, true, "")]
    [InlineData("none", 0, true, "")]
    public void GetStringNumber_counts_numbers_from_either_end(string text, int index, bool fromStart, string expected)
    {
        // lv3_item12x7 holds the numbers 3, 12 and 7. Index 0 is 3 from the start and 7 from the
        // end; index 2 from the end is 3. An index past the last number, a negative index, or a
        // string with no digits gives an empty string.
        Assert.Equal(expected, GameUtils.GetStringNumber(text, index, fromStart));
    }

    [Fact]
    public void Vectors_parse_with_plain_or_full_width_brackets_on_a_comma_decimal_device()
    {
        // The culture is switched to de-DE, which writes decimals with a comma, and is restored
        // afterwards; -2.5 and 0.5 still parse with a dot. Full-width brackets are accepted as
        // well as plain ones, and String2Vector2 needs none.
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            Assert.Equal(new Vector3(1f, -2.5f, 3f), GameUtils.String2Vector3("(1,-2.5,3)"));
            Assert.Equal(new Vector3(4f, 5f, 6f), GameUtils.String2Vector3("（4,5,6）"));
            Assert.Equal(new Vector2(0.5f, 2f), GameUtils.String2Vector2("0.5,2"));
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Dates_are_told_as_fields_and_subtracted_in_days()
    {
        // DateTime2String joins year, month, day, hour, minute and second with commas and no
        // leading zeros. LuaGetDateSubtract gives the first date minus the second, in days: 29
        // across a 29-day February, and -1 for the day before a new year. LuaGetNowDateSubtract
        // measures from now and writes a TS log line.
        Assert.Equal("2024,2,9,7,5,3", GameUtils.DateTime2String(new DateTime(2024, 2, 9, 7, 5, 3)));
        Assert.Equal(29, GameUtils.LuaGetDateSubtract(2024, 3, 1, 2024, 2, 1));
        Assert.Equal(-1, GameUtils.LuaGetDateSubtract(2023, 12, 31, 2024, 1, 1));

        DateTime before = DateTime.Now;
        string[] now = GameUtils.LuaGetCurDate().Split(',');
        Assert.Equal(6, now.Length);
        Assert.Equal(before.Year.ToString(), now[0]);
        DateTime tenDaysAgo = DateTime.Now.AddDays(-10);
        Assert.Equal(10, GameUtils.LuaGetNowDateSubtract(tenDaysAgo.Year, tenDaysAgo.Month, tenDaysAgo.Day));
        Assert.Contains(Logs, l => l.StartsWith("Log: TS------->"));
    }

    // ---- J86: particles, Spine and rigidbodies ----

    [Fact]
    public void J86_GameUtils_switches_particles_plays_Spine_and_turns_bodies_to_their_velocity()
    {
        // One call each: the particle system found by path stops, PlayAnimation sets the
        // skeleton's animation name, and a velocity of (1, 1) turns the body to 45 degrees.
        GameObject fish = new GameObject("Fish");
        ParticleSystem bubbles = Child(Child(fish, "fx"), "bubbles").AddComponent<ParticleSystem>();
        SkeletonAnimation skeleton = fish.AddComponent<SkeletonAnimation>();
        Rigidbody2D body = fish.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(1f, 1f);
        Assert.True(bubbles.isPlaying);

        GameUtils.VisibleParticleSystem(fish, "fx/bubbles", false);
        Assert.True(bubbles.isStopped);
        GameUtils.PlayAnimation(fish, "swim", true);
        Assert.Equal("swim", skeleton.AnimationName);
        GameUtils.UpdateRigidbody2DRotation(fish);
        Assert.Equal(45f, body.rotation, 3);
    }

    [Fact]
    public void Particles_play_when_stopped_or_paused_and_stop_when_playing()
    {
        // Starting from paused, true plays; true again keeps it playing; false stops it; false
        // again keeps it stopped. A plain object or a missing path changes nothing.
        ParticleSystem ps = new GameObject("Sparks").AddComponent<ParticleSystem>();
        ps.Pause();

        GameUtils.VisibleParticleSystem(ps.gameObject, true);
        Assert.True(ps.isPlaying);
        GameUtils.VisibleParticleSystem(ps.gameObject, true);
        Assert.True(ps.isPlaying);
        GameUtils.VisibleParticleSystem(ps.gameObject, false);
        Assert.True(ps.isStopped);
        GameUtils.VisibleParticleSystem(ps.gameObject, false);
        Assert.True(ps.isStopped);
        GameUtils.VisibleParticleSystem(ps.gameObject, true);
        Assert.True(ps.isPlaying);
        GameUtils.VisibleParticleSystem(new GameObject("Plain"), false);
        GameUtils.VisibleParticleSystem(ps.gameObject, "missing", false);
        Assert.True(ps.isPlaying);
    }

    [Fact]
    public void PlayAnimation_does_not_restart_the_current_animation_and_can_keep_other_tracks()
    {
        // Playing the current animation again, even with loop false, keeps the same track entry
        // and its loop. With false as the last argument, track 1 (blink) is kept while land
        // replaces track 0. The default form clears the other tracks, and loop defaults to false.
        SkeletonAnimation skeleton = new GameObject("Bird").AddComponent<SkeletonAnimation>();
        GameUtils.PlayAnimation(skeleton.gameObject, "fly", true);
        Spine.TrackEntry flying = skeleton.state.GetCurrent(0);
        skeleton.state.SetAnimation(1, "blink", false);

        GameUtils.PlayAnimation(skeleton.gameObject, "fly", false);
        Assert.Same(flying, skeleton.state.GetCurrent(0));
        Assert.True(flying.Loop);

        GameUtils.PlayAnimation(skeleton.gameObject, "land", false, 0, false);
        Assert.Equal("land", skeleton.AnimationName);
        Assert.NotNull(skeleton.state.GetCurrent(1));
        GameUtils.PlayAnimation(skeleton.gameObject, "idle");
        Assert.Null(skeleton.state.GetCurrent(1));
        Assert.False(skeleton.state.GetCurrent(0).Loop);
    }

    [Fact]
    public void Only_a_dynamic_body_turns_and_a_mirrored_one_faces_the_other_way()
    {
        // A velocity of (0, 2) points up, at 90 degrees, and with x mirrored by the -1 scale the
        // body faces the other way, 270. After switching to kinematic, a new velocity does not
        // turn it, and an object without a body is ignored without throwing.
        GameObject go = new GameObject("Ball");
        Rigidbody2D body = go.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(0f, 2f);
        go.transform.localScale = new Vector3(-1f, 1f, 1f);

        GameUtils.UpdateRigidbody2DRotation(go);
        Assert.Equal(270f, body.rotation, 3);

        body.bodyType = RigidbodyType2D.Kinematic;
        body.velocity = new Vector2(1f, 0f);
        GameUtils.UpdateRigidbody2DRotation(go);
        Assert.Equal(270f, body.rotation, 3);
        GameUtils.UpdateRigidbody2DRotation(new GameObject("NoBody"));
    }
}
