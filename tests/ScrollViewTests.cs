using UnityEngine;
using Xunit;

// Scroll views driven by touches given to the stand-in's Input and dispatched by UICamera.
public class ScrollViewTests : StandInTest
{
    // An LBScrollview whose grid holds 100x100 items at x = -300, 0 and 300.
    static LBScrollview ItemRow(GameObject root)
    {
        GameObject view = new GameObject("View");
        view.transform.SetParent(root.transform, false);
        GameObject grid = new GameObject("lsv__Grid");
        grid.transform.SetParent(view.transform, false);
        for (int i = -1; i <= 1; i++)
        {
            UISprite item = NGUITools.AddChild<UISprite>(grid);
            item.transform.localPosition = new Vector3(300f * i, 0f, 0f);
            NGUITools.AddWidgetCollider(item.gameObject);
            item.gameObject.AddComponent<LBScrollviewDragItem>();
        }
        LBScrollview sv = view.AddComponent<LBScrollview>();
        sv.ContainerSize = new Vector2(400f, 200f);
        return sv;
    }

    static float GridX(LBScrollview sv) { return sv.transform.GetChild(0).localPosition.x; }

    [Fact]
    public void J52_LBScrollview_follows_a_touch_drag_and_springs_back_into_its_container()
    {
        LBScrollview sv = ItemRow(UiRoot());
        Vector2 center = new Vector2(Screen.width / 2f, Screen.height / 2f);

        Player.BeginTouch(0, center);
        Player.Frame();
        Player.MoveTouch(0, center + new Vector2(-200f, 0f));
        Player.Frames(60);
        Assert.InRange(GridX(sv), -201f, -199f);

        // Release adds the last move as inertia, then the content's right edge (at 300 in the
        // grid) is pulled back onto the container's right edge (200).
        Player.EndTouch(0);
        Player.Frames(300);
        Assert.InRange(GridX(sv), -101f, -99f);
    }

    [Fact]
    public void J52_LBScrollview_tracks_only_the_first_touch()
    {
        LBScrollview sv = ItemRow(UiRoot());
        Vector2 center = new Vector2(Screen.width / 2f, Screen.height / 2f);

        Player.BeginTouch(0, center);
        Player.BeginTouch(1, center + new Vector2(300f, 0f));
        Player.Frame();
        Player.MoveTouch(1, center + new Vector2(100f, 0f));
        Player.Frames(60);
        Assert.InRange(GridX(sv), -0.5f, 0.5f);

        Player.MoveTouch(0, center + new Vector2(-100f, 0f));
        Player.Frames(60);
        Assert.InRange(GridX(sv), -101f, -99f);
    }
}
