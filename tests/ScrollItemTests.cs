using System.Collections.Generic;
using System.IO;
using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;
using XLua;
using Xunit;

// Scroll items and the template strings that describe them.
public class ScrollItemTests : StandInTest
{
    [Fact]
    public void J55_ScrollItemTemplateData_parses_a_template_string_into_typed_fields()
    {
        ScrollItemTemplateData t = new ScrollItemTemplateData(
            "hat01|Hat|1|false|Dress/Hat|hat01_icon||true|Iap|0|TRUE|30|0.8,0.8|0,12|0.5|1,1|0,0|point");

        Assert.Equal(new object[] { "hat01", "Hat", true, false, "Dress/Hat", "hat01_icon", "", true, "Iap", false, true, 30 },
            new object[] { t.key, t.Type, t.CanDrag, t.IsPaintbrush, t.filePath, t.Icon, t.IconDrag, t.CanMultipleChoice, t.LockType, t.IsLocked, t.CanGetFree, t.GoldCosted });
        Assert.Equal(new[] { "0.8,0.8", "0,12", "0.5", "1,1", "0,0", "point" },
            new[] { t.IconScale, t.IconPosition, t.FrameAlpha, t.TipsIconScale, t.TipsIconPosition, t.PointName });
    }

    [Fact]
    public void J55_empty_unparsable_and_missing_fields_keep_their_defaults()
    {
        // CanDrag "yes", IsLocked "2" and GoldCosted "many" don't parse; IsPaintbrush is empty;
        // the template ends after GoldCosted.
        ScrollItemTemplateData t = new ScrollItemTemplateData("k|T|yes||p|||||2||many");

        Assert.Equal(new object[] { "k", "T", false, false, "p", false, 0, "" },
            new object[] { t.key, t.Type, t.CanDrag, t.IsPaintbrush, t.filePath, t.IsLocked, t.GoldCosted, t.IconScale });
        Assert.Equal("", new ScrollItemTemplateData("").key);
    }

    // A list item: a frame, an icon texture and an icon sprite (both draggable out of the
    // list), the 80x80 limit the icon is fitted into, the lock and price tags and side markers
    // 60 to its left, right, top and bottom.
    const string ItemPrefab = @"{""name"": ""Item"", ""children"": [
        {""name"": ""Frame"", ""components"": [{""type"": ""UISprite"", ""mWidth"": 120, ""mHeight"": 120}]},
        {""name"": ""Icon"", ""components"": [{""type"": ""UITexture"", ""mDepth"": 2}, {""type"": ""DragObject""}, {""type"": ""UIDragScrollView""}]},
        {""name"": ""Sprite"", ""components"": [{""type"": ""UISprite"", ""mDepth"": 2}, {""type"": ""DragObject""}, {""type"": ""UIDragScrollView""}]},
        {""name"": ""limit"", ""components"": [{""type"": ""UIWidget"", ""mWidth"": 80, ""mHeight"": 80}]},
        {""name"": ""Lock"", ""components"": [{""type"": ""UISprite""}]},
        {""name"": ""Price"", ""components"": [{""type"": ""UISprite""}], ""children"": [{""name"": ""Num"", ""components"": [{""type"": ""UILabel""}]}]},
        {""name"": ""Side"", ""children"": [
            {""name"": ""Top"", ""components"": [{""type"": ""Transform"", ""localPosition"": [0, 60, 0]}]},
            {""name"": ""Bottom"", ""components"": [{""type"": ""Transform"", ""localPosition"": [0, -60, 0]}]},
            {""name"": ""Left"", ""components"": [{""type"": ""Transform"", ""localPosition"": [-60, 0, 0]}]},
            {""name"": ""Right"", ""components"": [{""type"": ""Transform"", ""localPosition"": [60, 0, 0]}]}]}]}";

    // The game pack Game001 in the editor: the item prefab, a 64x32 icon and an atlas with a
    // 50x100 sprite.
    static void ShipItemAssets()
    {
        ResourcesManager.LoadPattern = new DefaultLoadPattern();
        ResourcesManager.SetGameFolderName("Game001");
        string game = Application.dataPath + "/Resources/Game001/";
        Directory.CreateDirectory(game + "Items");
        File.WriteAllText(game + "Items/Item.prefab", ItemPrefab);
        Directory.CreateDirectory(game + "Dress/Hat");
        File.WriteAllBytes(game + "Dress/Hat/hat01.png", new Texture2D(64, 32).EncodeToPNG());
        File.WriteAllText(game + "Dress/Hats.prefab",
            @"{""components"": [{""type"": ""UIAtlas"", ""spriteList"": [{""name"": ""hat02"", ""width"": 50, ""height"": 100}]}]}");
    }

    // UI Root > Box (the box-root panel) > List (a horizontal scroll view clipped to 600x200).
    static Transform List()
    {
        GameObject root = UiRoot();
        UIPanel box = NGUITools.AddChild<UIPanel>(root);
        box.name = "Box";
        UIPanel list = NGUITools.AddChild<UIPanel>(box.gameObject);
        list.name = "List";
        list.clipping = UIDrawCall.Clipping.SoftClip;
        list.baseClipRegion = new Vector4(0f, 0f, 600f, 200f);
        list.gameObject.AddComponent<UIScrollView>();
        return list.transform;
    }

    const string HatTemplate = "hat01|Hat|1|0|Dress/Hat|hat01|hat01_drag|1||0|0|0||0,10|0.5";

    [Fact]
    public void J56_ScrollItem_Generate_makes_the_item_from_its_prefab_and_sets_up_its_icon()
    {
        ShipItemAssets();
        Transform list = List();

        ScrollItem item = ScrollItem.Generate("Items/Item.prefab", HatTemplate, list, "Assets/Game001/", new Vector3(150f, 0f, 0f), new Vector2(0f, 60f));
        Player.Frame();

        Assert.Same(list, item.transform.parent);
        Assert.Equal(new Vector3(150f, 0f, 0f), item.transform.localPosition);
        Assert.Equal(new object[] { "hat01", HatTemplate, true, "Dress/Hat/hat01.png" }, new object[] { item.Template.key, item.key, item.canMultipleChoice, item.MainTextureFile });
        // The 64x32 icon is fitted into the 80x80 limit and raised by IconPosition.
        Assert.Equal("hat01", item.mIcon.mainTexture.name);
        Assert.Equal(new object[] { true, 80, 40, new Vector3(0f, 10f, 0f) },
            new object[] { item.mIcon.gameObject.activeSelf, item.mIcon.width, item.mIcon.height, item.mIcon.transform.localPosition });
        Assert.False(item.mSprite.gameObject.activeSelf);
        // The frame takes FrameAlpha, which is saved as its default colour.
        Assert.Equal(0.5f, item.mFrame.alpha);
        Assert.Equal(0.5f, item.mFrame.GetComponent<GameObjectAdapter>().DefaultColorGroup.a);
        // The store adapter knows the item's key; with no price it removes the price tag.
        StoreAdapter adapter = item.GetComponent<StoreAdapter>();
        Assert.Equal(new object[] { "hat01", StoreAdapter.LockType.None }, new object[] { adapter.m_Key, adapter.m_lockType });
        Assert.Null(WJUtils.FindGameObjectByName(item.gameObject, "Price"));
    }

    // The icon comes from the template's texture, from a picture file on the device (or the
    // template's texture when that file is missing), or from the template's atlas; IconScale
    // scales it instead of fitting it into the limit.
    [Theory]
    [InlineData(HatTemplate, "missing.png", false, 80, 40)]
    [InlineData(HatTemplate, "photo.png", false, 40, 80)]
    [InlineData("hat01|Hat|1|0|Dress/Hat|hat01|||||||0.5,0.5", null, false, 32, 16)]
    [InlineData("hat02|Hat|1|0|Dress/Hats|hat02", null, true, 40, 80)]
    public void J56_the_icon_comes_from_the_template_a_picture_file_or_an_atlas(string template, string pictureFile, bool isSprite, int width, int height)
    {
        ShipItemAssets();
        File.WriteAllBytes(Application.persistentDataPath + "/photo.png", new Texture2D(40, 80).EncodeToPNG());
        ScrollItem item = ScrollItem.Generate("Items/Item.prefab", template, List(), "", Vector3.zero, new Vector2(0f, 60f));
        item.IsSprite = isSprite;
        if (pictureFile != null) item.MainTextureFile = Application.persistentDataPath + "/" + pictureFile;
        Player.Frame();

        UIWidget shown = isSprite ? (UIWidget)item.mSprite : item.mIcon;
        Assert.Equal(new object[] { true, width, height }, new object[] { shown.gameObject.activeSelf, shown.width, shown.height });
        if (isSprite) Assert.Equal(new object[] { "hat02", "Dress/Hats.prefab" }, new object[] { item.mSprite.spriteName, item.MainAtlasFile });
    }

    [Fact]
    public void J56_a_missing_prefab_gives_no_item_and_a_locked_item_keeps_its_state_without_a_store()
    {
        ShipItemAssets();
        Transform list = List();
        Assert.Null(ScrollItem.Generate("Items/Missing.prefab", HatTemplate, list, "", Vector3.zero, Vector2.zero));

        ScrollItem open = ScrollItem.Generate("Items/Item.prefab", HatTemplate, list, "", Vector3.zero, Vector2.zero);
        ScrollItem locked = ScrollItem.Generate("Items/Item.prefab", HatTemplate, list, "", Vector3.zero, Vector2.zero);
        locked.isLockState = true;
        Player.Frame();
        open.CurState = ScrollItem.State.Selected;
        locked.CurState = ScrollItem.State.Selected;

        Assert.Equal(ScrollItem.State.Selected, open.CurState);
        Assert.Equal(ScrollItem.State.Normal, locked.CurState);
        Assert.Null(locked.GetComponent<StoreAdapter>());
    }

    // A hat in the middle of the list; its icon, 10 above the item, is at the screen's centre + (0, 10).
    static ScrollItem Hat(string template = HatTemplate)
    {
        ShipItemAssets();
        ScrollItem item = ScrollItem.Generate("Items/Item.prefab", template, List(), "", Vector3.zero, new Vector2(0f, 60f));
        Player.Frame();
        return item;
    }

    static Vector2 IconOnScreen { get { return UiPoint(0f, 10f); } }

    // A finger on the icon moves by the given steps, rests a quarter second, then lifts.
    static void Gesture(params Vector2[] moves)
    {
        Vector2 pos = IconOnScreen;
        Player.BeginTouch(0, pos);
        Player.Frame();
        foreach (Vector2 move in moves)
        {
            pos += move;
            Player.MoveTouch(0, pos);
            Player.Frame();
        }
        Player.Frames(15);
        Player.EndTouch(0);
        Player.Frames(60);
    }

    [Fact]
    public void J57_a_swipe_out_of_the_list_drags_out_the_icon_and_a_refused_drop_sends_it_back()
    {
        ScrollItem item = Hat();
        UITexture icon = item.mIcon;
        List<string> heard = new List<string>();
        item.OnTouchBegin += (it, sender) => heard.Add("begin");
        item.OnDragOut += (it, sender) => heard.Add("out " + sender.name);
        item.OnMoving += (it, pos, sender) => heard.Add("moving");
        item.OnMoveEnd += (it, pos, sender) => { heard.Add("end " + System.Math.Round(sender.transform.localPosition.y, 1)); return false; };
        item.OnTouchEnd += (it, sender) => heard.Add("touch end");
        item.OnClick += (it, sender) => heard.Add("click");

        Gesture(new Vector2(0f, 50f), new Vector2(5f, 50f), new Vector2(0f, 100f));

        Assert.Equal(new[] { "begin", "out DragItem", "moving", "touch end", "end 210" }, heard);
        // A copy of the icon stays in the list; the dragged one has gone back to its place.
        Assert.Equal("DragItem", icon.name);
        Assert.NotSame(icon, item.mIcon);
        Assert.Equal(new object[] { "Icon", item.transform, "hat01" }, new object[] { item.mIcon.name, item.mIcon.transform.parent, item.mIcon.mainTexture.name });
        Assert.Equal(new Vector3(0f, 10f, 0f), icon.transform.localPosition);
        Assert.True(icon.GetComponent<BoxCollider>().enabled);
    }

    // A swipe along the list's drag axis, or a tap, is a click on an item that can't be dragged
    // out or is locked (by purchase, or by a gold price not paid); a swipe that strays 40 across
    // is nothing.
    [Theory]
    [InlineData("hat01|Hat|0|0|Dress/Hat|hat01", null, 0f, 1)]
    [InlineData("hat01|Hat|0|0|Dress/Hat|hat01", null, 20f, 0)]
    [InlineData(HatTemplate, "iap", 0f, 1)]
    [InlineData("hat01|Hat|1|0|Dress/Hat|hat01|hat01_drag|0||0|0|30", null, 0f, 1)]
    [InlineData(HatTemplate, null, 20f, 0)]
    public void J57_a_swipe_is_a_click_on_an_item_that_cant_be_dragged_out(string template, string lockedBy, float across, int clicks)
    {
        ScrollItem item = Hat(template);
        if (lockedBy == "iap") item.OnLuaIapLocked += (it, key) => key == "hat01";
        int clicked = 0, dragged = 0;
        item.OnClick += (it, sender) => clicked++;
        item.OnDragOut += (it, sender) => dragged++;

        Gesture(new Vector2(across, 50f), new Vector2(across, 50f));
        Assert.Equal(new[] { clicks, 0 }, new[] { clicked, dragged });
        Assert.Equal("Icon", item.mIcon.name);

        Gesture();
        Assert.Equal(clicks + 1, clicked);
    }

    // A script may turn AfterOnMoveEndDoNothing on and off again.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void J57_an_accepted_drop_leaves_the_icon_on_the_box_root_upright_and_full_size(bool doNothingToggled)
    {
        ScrollItem item = Hat();
        UITexture icon = item.mIcon;
        item.AutoMoveDragItem2BoxRoot = true;
        if (doNothingToggled)
        {
            item.AfterOnMoveEndDoNothing = true;
            item.AfterOnMoveEndDoNothing = false;
        }
        int returned = 0;
        item.OnDragOut += (it, sender) => { sender.transform.localScale = Vector3.one * 1.5f; sender.transform.localEulerAngles = new Vector3(0f, 0f, 30f); };
        item.OnMoveEnd += (it, pos, sender) => true;
        item.OnReturnBack += (it, sender) => returned++;

        Gesture(new Vector2(0f, 50f), new Vector2(5f, 50f), new Vector2(0f, 100f));

        Assert.Equal(new object[] { "Box", 1, Vector3.one, Quaternion.identity },
            new object[] { icon.transform.parent.name, returned, icon.transform.localScale, icon.transform.localRotation });
        Assert.InRange(icon.transform.localPosition.y, 209.9f, 210.1f);
        Assert.Same(item.transform.parent.parent.GetComponent<UIPanel>(), icon.panel);
    }

    [Fact]
    public void J58_ScrollItem_copies_its_icon_into_the_list_onto_other_objects_and_as_a_follower()
    {
        ScrollItem item = Hat();
        UITexture icon = item.mIcon;
        GameObject dressUp = new GameObject("DressUp");
        dressUp.transform.SetParent(item.transform.parent.parent, false);
        dressUp.transform.localPosition = new Vector3(-200f, 100f, 0f);

        UITexture clone = item.CloneIcon();
        GameObject widget = item.CreateUIWidget(dressUp, "Hat");
        GameObject follower = item.InstantiateUIWidget(dressUp, widget, "Shadow", true, false);

        // The icon is renamed DragItem; the copy beside it has its texture, size and depth.
        Assert.Equal(new object[] { "DragItem", "Icon", item.transform, icon.mainTexture, 80, 40, 2 },
            new object[] { icon.name, clone.name, clone.transform.parent, clone.mainTexture, clone.width, clone.height, clone.depth });
        // A widget made elsewhere takes the texture at its own size, its depth from the name's number.
        UITexture hat = widget.GetComponent<UITexture>();
        Assert.Equal(new object[] { "Hat", dressUp.transform, icon.mainTexture, 64, 32, 1 },
            new object[] { widget.name, widget.transform.parent, hat.mainTexture, hat.width, hat.height, hat.depth });
        // The follower stands on the DragItem, which is hidden, and follows it.
        Assert.Equal(new object[] { "Shadow", dressUp.transform, 0f }, new object[] { follower.name, follower.transform.parent, icon.alpha });
        Assert.True(Vector3.Distance(icon.transform.position, follower.transform.position) < 1e-4f);
        icon.transform.localPosition += new Vector3(50f, 0f, 0f);
        Player.Frame();
        Assert.True(Vector3.Distance(icon.transform.position, follower.transform.position) < 1e-4f);
    }

    // A clicked item pulses to 0.9 and back; its frame drops to half its alpha, or takes the
    // touch colour, and the frames of the other items in the list are restored.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void J58_the_click_effect_pulses_the_item_marks_its_frame_and_restores_the_others(bool touchColour)
    {
        ScrollItem item = Hat();
        ScrollItem other = ScrollItem.Generate("Items/Item.prefab", HatTemplate, item.transform.parent, "", new Vector3(150f, 0f, 0f), new Vector2(0f, 60f));
        Player.Frame();
        other.SetFrameColor();
        Assert.Equal(0.25f, other.mFrame.alpha);
        item.mUseFrameTouchColor = touchColour;
        item.ClickedEndEffect = ScrollItem.TouchEffect.ScaleWithAlphaAndRestoreOldSelectAlpha1;

        item.PlayClickedEffect();
        Player.Frames(15);

        Assert.InRange(item.transform.localScale.x, 0.9f, 0.901f);
        Color expected = touchColour ? item.mFrameTouchColor : new Color(1f, 1f, 1f, 0.25f);
        Assert.Equal(expected.ToString(), item.mFrame.color.ToString());
        Assert.Equal(0.5f, other.mFrame.alpha);
        Player.Frames(15);
        Assert.Equal(Vector3.one, item.transform.localScale);
        item.RestoreFrame();
        Assert.Equal(0.5f, item.mFrame.alpha);
    }

    [Fact]
    public void J58_GetVisibleItem_finds_the_items_whose_sides_are_inside_the_visible_markers()
    {
        ScrollItem middle = Hat();
        Transform list = middle.transform.parent;
        ScrollItem left = ScrollItem.Generate("Items/Item.prefab", HatTemplate, list, "", new Vector3(-400f, 0f, 0f), Vector2.zero);
        ScrollItem right = ScrollItem.Generate("Items/Item.prefab", HatTemplate, list, "", new Vector3(400f, 0f, 0f), Vector2.zero);
        Player.Frame();

        // Without markers every item counts as visible.
        List<ScrollItem> visible = new List<ScrollItem>();
        Assert.Same(middle, GameUtils.GetVisibleItem(list.gameObject, ref visible));
        Assert.Equal(new[] { middle, left, right }, visible);

        // The markers stand on the list's clip edges, x = -300 and 300.
        GameObject lb = new GameObject("LB"), rt = new GameObject("RT");
        lb.transform.SetParent(list.parent, false);
        lb.transform.localPosition = new Vector3(-300f, 0f, 0f);
        rt.transform.SetParent(list.parent, false);
        rt.transform.localPosition = new Vector3(300f, 0f, 0f);
        foreach (ScrollItem item in visible)
        {
            item.mVisibleLB = lb;
            item.mVisibleRT = rt;
        }
        List<ScrollItem> inView = new List<ScrollItem>();
        Assert.Same(middle, GameUtils.GetVisibleItem(list.gameObject, ref inView, true));
        Assert.Equal(new[] { middle }, inView);
        List<ScrollItem> none = new List<ScrollItem>();
        Assert.Null(GameUtils.GetVisibleItem(null, ref none));

        // Moving vertically, the top and bottom sides count: markers 50 above and below stand inside them.
        middle.mMovement = UIScrollView.Movement.Vertical;
        lb.transform.localPosition = new Vector3(-300f, -50f, 0f);
        rt.transform.localPosition = new Vector3(300f, 50f, 0f);
        Assert.False(middle.InVisibleRange());
    }

    [Fact]
    public void J58_the_drag_item_moves_to_the_box_root_only_when_asked_and_copies_need_a_parent_and_a_source()
    {
        ScrollItem item = Hat();
        UITexture icon = item.mIcon;
        item.CloneIcon();

        item.MoveDragItemToBoxRoot();
        Assert.Same(item.transform, icon.transform.parent);
        item.AutoMoveDragItem2BoxRoot = true;
        item.MoveDragItemToBoxRoot();
        Assert.Equal("Box", icon.transform.parent.name);
        Assert.Same(icon.transform.parent.GetComponent<UIPanel>(), icon.panel);

        Assert.Null(item.InstantiateUIWidget(null, icon.gameObject));
        Assert.Null(item.InstantiateUIWidget(item.gameObject, null));
    }

    // An item with a "Price" tag holding the "Num" label, and a StoreAdapter for the key.
    static StoreAdapter Store(string key)
    {
        GameObject item = new GameObject("Item");
        UISprite price = NGUITools.AddChild<UISprite>(item);
        price.name = "Price";
        price.gameObject.SetActive(false);
        NGUITools.AddChild<UILabel>(price.gameObject).name = "Num";
        StoreAdapter adapter = item.AddComponent<StoreAdapter>();
        adapter.m_Key = key;
        return adapter;
    }

    [Fact]
    public void J59_StoreAdapter_shows_the_gold_price_Lua_gives_and_buys_the_item_once_Lua_spends_the_gold()
    {
        StoreAdapter adapter = Store("hat01");
        LuaEnv env = XLuaManagerMain.Instance.GetLuaEnv();
        env.Global.Set("adapter", adapter);
        env.DoString(@"
templates = { hat01 = 'hat01|Hat|1|0|Dress/Hat|hat01||0||0|0|30' }
bought, gold = {}, 20
adapter:OnGetScrollItemTemplate('+', function(sender, key) return templates[key] end)
adapter:OnIsGameCost('+', function(sender, key) return bought[key] == true end)
adapter:OnCanGameCost('+', function(sender, key) return gold >= 30 end)
adapter:OnGameCost('+', function(sender, key)
    if gold < 30 then return false end
    gold, bought[key] = gold - 30, true
    return true
end)
adapter:OnGet('+', function(sender) got = sender.m_Key end)");
        Player.Frame();
        GameObject price = WJUtils.FindGameObjectByNameInAllChildren(adapter.gameObject, "Price");

        Assert.Equal(new object[] { StoreAdapter.LockType.Gold, 30, true, "30" },
            new object[] { adapter.m_lockType, adapter.GoldCost, price.activeSelf, price.GetComponentInChildren<UILabel>().text });
        Assert.Equal(new[] { true, true, false, false }, new[] { adapter.IsGoldLock(), adapter.IsTemplateGoldLock(), adapter.IsUnlock(), adapter.CanGoldBuy() });

        // Lua refuses while the gold is short, then spends it.
        adapter.GoldBuy();
        Assert.False(adapter.IsGoldBuy);
        env.DoString("gold = 100");
        Assert.True(adapter.CanGoldBuy());
        adapter.GoldBuy();
        Player.Frame();

        Assert.Equal(new[] { true, false, true, false }, new[] { adapter.IsGoldBuy, adapter.IsGoldLock(), adapter.IsUnlock(), adapter.IsTemplateGoldLock() });
        Assert.True(price == null);
        Assert.Equal(new object[] { "hat01", 70L }, new object[] { env.Global.Get<string>("got"), env.Global.Get<long>("gold") });
    }

    // The lock follows the template the key finds: a purchase lock and a free offer remove the
    // price tag (and count as unlocked: the purchase itself is not this adapter's business), so
    // do an empty key, a key with no template and an item with no price; a gold item already
    // bought has no tag; all of these are unlocked.
    [Theory]
    [InlineData("hat01", "hat01|Hat|1|0|p|i||0||1|1|30", false, StoreAdapter.LockType.IAPAndGetFree)]
    [InlineData("hat01", "hat01|Hat|1|0|p|i||0||1|0|30", false, StoreAdapter.LockType.IAP)]
    [InlineData("hat01", "hat01|Hat|1|0|p|i||0||0|1|30", false, StoreAdapter.LockType.GetFree)]
    [InlineData("hat01", "hat01|Hat|1|0|p|i||0||0|0|0", false, StoreAdapter.LockType.None)]
    [InlineData("hat01", "hat01|Hat|1|0|p|i||0||0|0|30", true, StoreAdapter.LockType.Gold)]
    [InlineData("hat01", null, false, StoreAdapter.LockType.None)]
    [InlineData("", "hat01|Hat|1|0|p|i||0||0|0|30", false, StoreAdapter.LockType.None)]
    public void J59_the_lock_type_comes_from_the_template_and_the_price_tag_goes_unless_gold_is_owed(string key, string template, bool bought, StoreAdapter.LockType lockType)
    {
        StoreAdapter adapter = Store(key);
        adapter.OnGetScrollItemTemplate += (sender, k) => template;
        adapter.OnIsGameCost += (sender, k) => bought;
        Player.Frame();

        Assert.Equal(new object[] { lockType, true, false }, new object[] { adapter.m_lockType, adapter.IsUnlock(), adapter.IsGoldLock() });
        Assert.Null(WJUtils.FindGameObjectByNameInAllChildren(adapter.gameObject, "Price"));
    }

    [Fact]
    public void J57_an_items_gold_questions_reach_Lua_only_for_its_own_key_and_a_purchase_fires_OnGet()
    {
        ScrollItem item = Hat("hat01|Hat|1|0|Dress/Hat|hat01|hat01_drag|0||0|0|30");
        List<string> asked = new List<string>();
        item.OnLuaGoldCanCost += (it, key) => { asked.Add("can " + key); return true; };
        item.OnLuaGoldCost += (it, key) => { asked.Add("cost " + key); return true; };
        int got = 0;
        item.OnGet += it => got++;
        StoreAdapter adapter = item.GetComponent<StoreAdapter>();

        adapter.m_Key = "hat02";
        Assert.False(adapter.CanGoldBuy());
        adapter.GoldBuy();
        adapter.m_Key = "hat01";
        Assert.True(adapter.CanGoldBuy());
        adapter.GoldBuy();

        Assert.Equal(new[] { "can hat01", "cost hat01" }, asked);
        Assert.Equal(1, got);
        Assert.True(adapter.IsGoldBuy);
    }
}
