/*
 * Each test runs Lua on the main app's LuaEnv and reads the outcome either as the chunk's first
 * return value or as globals in Env.Global. Tests prepare Unity objects or files under
 * Application.dataPath/Resources, hand objects to Lua as globals, then advance Player frames so
 * the components' updates run before the asserts. Several tests call a binding with wrong
 * arguments under pcall and check the error text the binding raises.
 */
using System.IO;
using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Xunit;

// Lua chunks calling the project's bindings through CS.<Class> on the main app's environment.
public class LuaBindingTests : StandInTest
{
    static LuaEnv Env { get { return XLuaManagerMain.Instance.GetLuaEnv(); } }

    static T Run<T>(string chunk)
    {
        // DoString returns the chunk's values as an array; the chunk must return at least one
        // value, and the first must already be of type T for the cast to succeed.
        return (T)Env.DoString(chunk)[0];
    }

    [Fact]
    public void J33_Lua_pans_a_UISlider_through_its_binding()
    {
        // isColliderEnabled is read before the BoxCollider is added (expected false) and after two
        // pans (expected true); the two pans of (1, 0) are expected to leave the value at 0.25.
        string result = Run<string>(@"
local go = CS.UnityEngine.GameObject('Slider')
local slider = go:AddComponent(typeof(CS.UISlider))
local before = slider.isColliderEnabled
go:AddComponent(typeof(CS.UnityEngine.BoxCollider))
slider:OnPan(CS.UnityEngine.Vector2(1, 0))
slider:OnPan(CS.UnityEngine.Vector2(1, 0))
return tostring(before) .. ' ' .. tostring(slider.isColliderEnabled) .. ' ' .. slider.value");

        Assert.Equal("false true 0.25", result);
    }

    [Fact]
    public void J31_Lua_hears_an_NGUIEventDelegate_click_and_reads_its_touch_positions()
    {
        NGUIEventDelegate button = new GameObject("Button").AddComponent<NGUIEventDelegate>();
        Env.Global.Set("button", button);
        Env.DoString(@"
button.PixelTouchBeginPos = CS.UnityEngine.Vector2(40, 30)
button:OnSingleClick('+', function(sender) clicked = sender.PixelTouchBeginPos.x end)");
        // SendMessage delivers the same OnClick a UI click would; the handler reads the begin
        // position set from Lua, so clicked becomes 40.
        button.gameObject.SendMessage("OnClick");

        // A Lua number that held a float comes back as a double.
        Assert.Equal(40.0, Env.Global.Get<double>("clicked"));
    }

    [Fact]
    public void Binding_events_subscribe_with_plus_unsubscribe_with_minus_and_refuse_other_calls()
    {
        NGUIEventDelegate button = new GameObject("Button").AddComponent<NGUIEventDelegate>();
        Env.Global.Set("button", button);
        Env.DoString(@"
clicks = 0
function count() clicks = clicks + 1 end
button:OnSingleClick('+', count)");
        button.gameObject.SendMessage("OnClick");
        // '-' removes count; '*' is neither operator, and '+' without a function lacks argument
        // #3, so each pcall catches the binding's error.
        Env.DoString(@"
button:OnSingleClick('-', count)
ok1, err1 = pcall(button.OnSingleClick, button, '*', count)
ok2, err2 = pcall(button.OnSingleClick, button, '+')");
        // Frames pass between the two clicks before the second one is sent.
        Player.Frames(30);
        button.gameObject.SendMessage("OnClick");

        // Only the first click counts: count was removed, and the two failed calls added nothing.
        Assert.Equal(1L, Env.Global.Get<long>("clicks"));
        Assert.Contains("invalid arguments to NGUIEventDelegate.OnSingleClick!", Env.Global.Get<string>("err1"));
        Assert.Contains("#3 need NGUIEventDelegate.EventParams!", Env.Global.Get<string>("err2"));
    }

    [Fact]
    public void J34_Lua_makes_an_AudioTrack_clip_and_reads_its_outputs()
    {
        // The clip's displayName comes from the clip's name and the track's first output's
        // streamName from the track's name, giving "Drum Music".
        string result = Run<string>(@"
local track = CS.UnityEngine.Timeline.AudioTrack()
track.name = 'Music'
local clip = CS.UnityEngine.AudioClip()
clip.name = 'Drum'
return track:CreateClip(clip).displayName .. ' ' .. track.outputs[0].streamName");

        Assert.Equal("Drum Music", result);
    }

    [Fact]
    public void J35_Lua_makes_a_PlayableTrack()
    {
        Assert.IsType<UnityEngine.Timeline.PlayableTrack>(Run<object>("return CS.UnityEngine.Timeline.PlayableTrack()"));
    }

    [Fact]
    public void A_binding_constructor_given_arguments_raises_its_error_in_Lua()
    {
        // pcall returns false and the message, and the chunk returns the message.
        string error = Run<string>("local ok, e = pcall(CS.UnityEngine.Timeline.PlayableTrack, 1) return e");

        Assert.Contains("invalid arguments to UnityEngine.Timeline.PlayableTrack constructor!", error);
    }

    [Fact]
    public void J27_Lua_plays_a_CircleTip_once_and_hears_it_finish()
    {
        Directory.CreateDirectory(Application.dataPath + "/Resources/Tips");
        File.WriteAllText(Application.dataPath + "/Resources/Tips/CircleTip.anim", "{\"length\": 0.5}");
        GameObject go = new GameObject("Tip");
        // The object stays inactive while its components are added, so their Awake runs at
        // activation with the clip already in the Animation.
        go.SetActive(false);
        go.AddComponent<Animation>().AddClip(Resources.Load<AnimationClip>("Tips/CircleTip"), "CircleTip");
        Env.Global.Set("tip", go.AddComponent<CircleTip>());
        go.SetActive(true);
        // playing is sampled right after ActiveUpdate, before any frame passes.
        Env.DoString(@"
tip:OnPlayFinish('+', function(sender, clip) finished = sender.m_aniName .. ' ' .. clip end)
tip:ActiveUpdate(false, true)
playing = tip.m_animation.isPlaying");
        // These frames are expected to cover the 0.5-second clip, after which the finish handler
        // has fired with the tip and the clip name and the scale is zero.
        Player.Frames(40);

        Assert.True(Env.Global.Get<bool>("playing"));
        Assert.Equal("CircleTip CircleTip", Env.Global.Get<string>("finished"));
        Assert.Equal(Vector3.zero, go.transform.localScale);
    }

    [Fact]
    public void J28_Lua_opens_the_ConsoleLogWindow_on_its_queued_log()
    {
        Directory.CreateDirectory(Application.dataPath + "/Resources/ConsoleLogWindow");
        // Each queued log entry is shown through this prefab's Text.
        File.WriteAllText(Application.dataPath + "/Resources/ConsoleLogWindow/LogText.prefab", "{\"name\": \"LogText\", \"components\": [{\"type\": \"Text\"}]}");
        GameObject go = new GameObject("Console");
        // The window's buttons and panels are assigned while inactive, so its Awake sees them all
        // when the object wakes.
        go.SetActive(false);
        ConsoleLogWindow window = go.AddComponent<ConsoleLogWindow>();
        window.clearBtn = new GameObject("Clear").AddComponent<Button>();
        window.closeBtn = new GameObject("Close").AddComponent<Button>();
        window.panelGo = new GameObject("Panel");
        window.contentGo = new GameObject("Content");
        go.SetActive(true);
        new GameObject("UI Root").AddComponent<UICamera>();
        Player.Frame();
        Env.Global.Set("window", window);
        // Fresh static lists make 'hello' the only queued entry, so queued is 1.
        Env.DoString(@"
CS.ConsoleLogWindow.m_logEntries = CS.System.Collections.Generic.List(CS.System.String)()
CS.ConsoleLogWindow.m_logTypeEntries = CS.System.Collections.Generic.List(CS.UnityEngine.LogType)()
CS.UnityEngine.Debug.Log('hello')
queued = CS.ConsoleLogWindow.m_logEntries.Count
window:SetVisible(true)");
        Player.Frames(3);

        Assert.Equal(1L, Env.Global.Get<long>("queued"));
        Assert.True(window.m_IsVisible && window.panelGo.activeSelf);
        Assert.Contains("hello", window.contentGo.GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void J29_Lua_starts_a_sub_game_and_hears_it_started()
    {
        // Game001's bundles and its store bundle are written under the initial path; the bundle
        // load pattern set next makes StartGame read them.
        Packs.Game001(Common.INITIAL_PATH + "/Game001", 3);
        Packs.Bundle(Common.INITIAL_PATH + "/Game001/store.ab", "assets/game001/store/english/productinfo.plist.txt", "<plist><dict/></plist>");
        Packs.Settings();
        ResourcesManager.LoadPattern = new AssetBundleLoadPattern();
        Env.DoString(@"
local manager = CS.GameManager.Instance
manager:onStartGameCallback('+', function() started = CS.AssetBundleBrowser.AssetBundlePacker.ResourcesManager.GAME_FOLDER end)
manager:StartGame('Game001')");

        Assert.True(Player.RunUntil(() => Env.Global.Get<string>("started") != null, 200));
        Assert.Equal("Game001", Env.Global.Get<string>("started"));
        Assert.True(AssetBundleSubGameManager.Instance.IsReady);
    }

    // An NGUI camera at the origin seeing 2 units of height: the screen's bottom edge is y = -1.
    static void UICameraAtOrigin()
    {
        GameObject go = new GameObject("UI Camera");
        Camera cam = go.AddComponent<Camera>();
        cam.orthographic = true;
        // A size of 1 is half the view height, so the camera sees y from -1 to 1.
        cam.orthographicSize = 1f;
        go.AddComponent<UICamera>();
    }

    [Fact]
    public void J30_Lua_slides_a_MoveInOutScreenAdapter_in_from_the_bottom_edge()
    {
        UICameraAtOrigin();
        GameObject panel = new GameObject("Panel");
        panel.transform.localPosition = new Vector3(0.5f, 0f, 0f);
        Env.Global.Set("panel", panel);
        // With a custom size of 0.2 anchored at the bottom, the out point is the bottom edge minus
        // the size: -1 - 0.2 = -1.2, keeping x at 0.5. The panel is placed there, then moves back
        // to its start (0.5, 0, 0) within InTime.
        Env.DoString(@"
local adapter = panel:AddComponent(typeof(CS.MoveInOutScreenAdapter))
adapter.Type = CS.MoveInOutScreenAdapter.SizeType.Custom
adapter.Size = CS.UnityEngine.Vector2(0.2, 0)
adapter.Anchor = CS.AnchorType.Bottom
adapter.InTime = 0.5
out = adapter:GetOutScreenPoint()
adapter:SetOutScreenAndMoveIn(function(sender) arrived = sender.transform.localPosition end)
start = panel.transform.localPosition");
        Player.Frames(40);

        Assert.Equal(new Vector3(0.5f, -1.2f, 0f), Env.Global.Get<Vector3>("out"));
        Assert.Equal(new Vector3(0.5f, -1.2f, 0f), Env.Global.Get<Vector3>("start"));
        Assert.Equal(new Vector3(0.5f, 0f, 0f), Env.Global.Get<Vector3>("arrived"));
    }

    [Fact]
    public void J32_Lua_builds_sprites_orders_and_fades_them_with_WJNGUITools()
    {
        GameObject parent = new GameObject("Parent");
        Env.Global.Set("parent", parent);
        // The clone keeps the source's sprite name under the same parent; SetChildrenZOrder from
        // 10 is expected to give depths 10 and 12 in child order, and the 0.5-second fade has
        // ended by the checks.
        Env.DoString(@"
local tools = CS.WJNGUITools
star = tools.AddSprite(parent, nil, 'star', 3)
moon = tools.CloneSprite(star, parent, 5)
tools.SetChildrenZOrder(parent, 10)
tools.FadeOutChildren(parent, 0.5)");
        Player.Frames(40);
        UISprite star = Env.Global.Get<UISprite>("star"), moon = Env.Global.Get<UISprite>("moon");

        Assert.Equal(new[] { "star", "star" }, new[] { star.spriteName, moon.spriteName });
        Assert.Same(parent.transform, moon.transform.parent);
        Assert.Equal(new[] { 10, 12 }, new[] { star.depth, moon.depth });
        Assert.Equal(new[] { 0f, 0f }, new[] { star.alpha, moon.alpha });
    }

    // Writes a game's asset under Resources, where the default load pattern finds it by its relative path.
    static void GameAsset(string relativePath, byte[] data)
    {
        // Files go under Resources/Game001, the folder named by SetGameFolderName in the tests
        // that use this.
        string file = Application.dataPath + "/Resources/Game001/" + relativePath;
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllBytes(file, data);
    }

    [Fact]
    public void J26_Lua_paints_a_CanvasUtil_board_and_reads_its_coverage()
    {
        ResourcesManager.LoadPattern = new DefaultLoadPattern();
        ResourcesManager.SetGameFolderName("Game001");
        // The brush texture and both shaders are written first, so building the board logs
        // nothing, as the last check requires.
        GameAsset("UI/Paint/Brush.png", new Texture2D(4, 4).EncodeToPNG());
        GameAsset("Shader/LBCoverDest.shader", System.Text.Encoding.UTF8.GetBytes("Shader \"LBShader/CoverDest\" {}"));
        GameAsset("Shader/WJDrawTexture.shader", System.Text.Encoding.UTF8.GetBytes("Shader \"LBShader/Draw Texture\" {}"));
        GameObject board = new GameObject("Board");
        // The 8x8 board with a mesh collider is hit by a ray from z = -10 toward +z at (-3.6,
        // -3.6), near one corner.
        board.transform.localScale = new Vector3(8, 8, 1);
        board.AddComponent<MeshCollider>();
        Env.Global.Set("canvas", board.AddComponent<CanvasUtil>());
        Player.Frame();
        Env.DoString(@"
canvas:OnDrawRendererBefore('+', function(sender) asked = sender.FillTileSpace return false end)
local ray = CS.UnityEngine.Ray(CS.UnityEngine.Vector3(-3.6, -3.6, -10), CS.UnityEngine.Vector3(0, 0, 1))
drawn = canvas:DrawPoint(ray, CS.UnityEngine.Color.red, CS.UnityEngine.Vector2.one)
percent = canvas:GetDrawPercentage()
shader = CS.CanvasUtil.mCanvasDrawColorShader");

        Assert.True(Env.Global.Get<bool>("drawn"));
        Assert.Equal(50L, Env.Global.Get<long>("asked"));
        Assert.Equal(1 / 25.0, Env.Global.Get<double>("percent"), 6);
        Assert.Equal("Custom/CanvasDrawColorEffect", Env.Global.Get<string>("shader"));
        Assert.Empty(Logs);
    }

    [Fact]
    public void J23_Lua_calls_GameUtils_statics_with_their_ref_results_and_fields()
    {
        // GetStringLastNumber takes "12" and GetStringNumber at index 0 takes "3" from
        // 'lv3_item12'. DisassembleString fills the given list split on '|', and the pcall without
        // a list and separator catches the binding's error. For ColorTrim, 255/255 = 1 and 51/255
        // = 0.2, and both color and trimmed are expected to read (1, 0.2, 0, 1).
        Env.DoString(@"
local U = CS.GameUtils
last = U.GetStringLastNumber('lv3_item12')
first = U.GetStringNumber('lv3_item12', 0)
parts = U.DisassembleString('a|b', CS.System.Collections.Generic.List(CS.System.String)(), '|')
v = U.String2Vector3('(1,2,3)')
color = CS.UnityEngine.Color(255, 51, 0, 1)
trimmed = U.ColorTrim(color)
U.isReward = true
ok, err = pcall(U.DisassembleString, 'a|b')");

        Assert.Equal("12", Env.Global.Get<string>("last"));
        Assert.Equal("3", Env.Global.Get<string>("first"));
        Assert.Equal(new[] { "a", "b" }, Env.Global.Get<System.Collections.Generic.List<string>>("parts"));
        Assert.Equal(new Vector3(1, 2, 3), Env.Global.Get<Vector3>("v"));
        Assert.Equal(new Color(1f, 0.2f, 0f, 1f), Env.Global.Get<Color>("trimmed"));
        Assert.Equal(new Color(1f, 0.2f, 0f, 1f), Env.Global.Get<Color>("color"));
        // A static field set from Lua is seen from C#.
        Assert.True(GameUtils.isReward);
        Assert.Contains("invalid arguments to GameUtils.DisassembleString!", Env.Global.Get<string>("err"));
    }

    /// <summary>
    /// The Frame sprite's alpha of 0.8 is the value RestoreFrame is expected to bring back.
    /// </summary>
    const string ItemPrefab = @"{""name"": ""Item"", ""children"": [
  {""name"": ""Icon"", ""components"": [{""type"": ""UITexture""}, {""type"": ""BoxCollider""}, {""type"": ""DragObject""}]},
  {""name"": ""Frame"", ""components"": [{""type"": ""UISprite"", ""color"": [1, 1, 1, 0.8]}]},
  {""name"": ""limit"", ""components"": [{""type"": ""UIWidget"", ""width"": 100, ""height"": 100}]},
  {""name"": ""Price"", ""components"": [{""type"": ""UISprite""}]},
  {""name"": ""Side"", ""children"": [{""name"": ""Top""}, {""name"": ""Bottom""}, {""name"": ""Left""}, {""name"": ""Right""}]}]}";

    [Fact]
    public void J25_Lua_generates_a_ScrollItem_and_drives_its_frame()
    {
        ResourcesManager.LoadPattern = new DefaultLoadPattern();
        ResourcesManager.SetGameFolderName("Game001");
        GameAsset("UI/Item.prefab", System.Text.Encoding.UTF8.GetBytes(ItemPrefab));
        GameAsset("Icons/star.png", new Texture2D(50, 20).EncodeToPNG());
        GameObject list = new GameObject("List");
        list.transform.parent = new GameObject("Panel").transform;
        Env.Global.Set("list", list);
        Env.DoString(@"
item = CS.ScrollItem.Generate('UI/Item.prefab', 'star|Dress|1|0|Icons|star', list.transform, 'Icons', CS.UnityEngine.Vector3(10, 0, 0), CS.UnityEngine.Vector2(10, 10))");
        // One frame passes before the item's fields are read from Lua.
        Player.Frame();
        Env.DoString(@"
texture = item.MainTextureFile
key = item.Template.key .. ' ' .. item.Template.Icon
item:SetFrameColor(true)
touched = item.mFrame.color.a
item:RestoreFrame()
restored = item.mFrame.color.a
ok, err = pcall(item.SetFrameColor, item, 1)");

        Assert.Equal("Icons/star.png", Env.Global.Get<string>("texture"));
        Assert.Equal("star star", Env.Global.Get<string>("key"));
        Assert.Equal(0.4, Env.Global.Get<double>("touched"), 5);
        Assert.Equal(0.8, Env.Global.Get<double>("restored"), 5);
        Assert.Contains("invalid arguments to ScrollItem.SetFrameColor!", Env.Global.Get<string>("err"));
        Assert.Empty(Logs);
    }

    [Fact]
    public void J24_Lua_is_refused_a_purchase_through_WJUtils_and_reads_the_purchased_flag()
    {
        // The purchase is refused through the callback within the five frames, and the purchased
        // flag only reads true after SetInAppPurchased.
        Env.DoString(@"
local W = CS.WJUtils
W.InAppPurchase(W._ACTION_VOID_CALLBACK_INAPP_PURCHASE, '{""id"":""gold""}', function(action, result, json) answer = result end)
before = W.IsInAppPurchased('gold')
W.SetInAppPurchased('gold', true)
after = W.IsInAppPurchased('gold')");
        Player.Frames(5);

        Assert.Equal((long)WJUtils.ACTION_RESULT_NO, Env.Global.Get<long>("answer"));
        Assert.False(Env.Global.Get<bool>("before"));
        Assert.True(Env.Global.Get<bool>("after"));
    }
}
