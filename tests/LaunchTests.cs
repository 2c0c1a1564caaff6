/*
 * Checks that adding a GameLaunch component brings up the launch prefab, either from the shipped
 * assets in the editor or from the main app's bundles, and that SettingReader hands back its
 * settings asset. Each test first sets up shared state (served files, a saved local record,
 * written settings or bundles, the editor flag), then creates the GameLaunch object and advances
 * frames with Player.RunUntil or Player.Frames until the expected objects and flags appear. The
 * first test also runs a LocalServer for the summary and pictures, then launches and quits a game
 * before checking load patterns, downloaded files and the active scene.
 */
using System.IO;
using AssetBundleBrowser.AssetBundlePacker;
using MainApp;
using TORVILOR;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LaunchTests : StandInTest
{
    // The launch prefab's copy: named after its file, which a bundle holds by lower-case path.
    static bool Stands() { return GameObject.Find("GameLaunch(Clone)") != null; }

    static bool StandsFromBundle() { return GameObject.Find("gamelaunch(Clone)") != null; }

    // The shipped launch prefab's Lua starts the main app: the local record on GameManager, the
    // summary, the banners, then each local game's icon and ad pictures; QuitGame finds LoadingSceneBase.
    [Fact]
    public void J01_GameLaunch_in_the_editor_stands_the_shipped_launch_prefab_whose_Lua_starts_the_main_app()
    {
        // The using block disposes the server at the end, which clears STANDIN_HOSTS and closes
        // the listener, so later tests see neither its routes nor its host mapping.
        using (LocalServer server = new LocalServer())
        {
            ShippedAssets();
            // The /summary route answers with the address of /summary.json, and that body gives
            // the server's own Url as every url_prefix, so each picture request comes back to this
            // server.
            server.Serve("/summary", server.Url + "/summary.json");
            server.Serve("/summary.json", "{\"appver\":\"1.2\",\"banner\":[{\"version\":1,\"app\":\"Game001\",\"url_prefix\":\"" + server.Url + "\",\"filename\":\"zoo.png\"}],"
                         + "\"gameconfig\":{\"Game001\":{\"url_prefix\":\"" + server.Url + "\",\"icon\":{\"version\":1,\"filename\":\"zoo.png\"},\"adPic\":[{\"version\":1,\"filename\":\"zoo.png\"}]}}}");
            // One 4x2 PNG is served under all three folders; its width of 4 is what the banner
            // check below expects.
            foreach (string folder in new[] { "banner", "icon", "image" }) server.Serve("/" + folder + "/zoo.png", new Texture2D(4, 2).EncodeToPNG());
            // A saved record with the single game Game001 gives the launch one local game whose
            // icon and ad pictures it fetches; GetGameList is later expected to hold exactly that
            // name.
            LocalGameStateInfo record = new LocalGameStateInfo();
            record.mLocalGameStateInfo["Game001"] = new GameStateInfo { gameName = "Game001" };
            record.Save();
            // The static flag is reset so the wait below sees this launch's summary load finish,
            // not an earlier one.
            SummaryModel.isLoadFinish = false;
            Player.SetEditor(true);
            new GameObject("GameLaunch").AddComponent<GameLaunch>();

            // Both the prefab copy and the finished summary are needed; the assert fails if
            // RunUntil reports false before its bound.
            Assert.True(Player.RunUntil(() => Stands() && SummaryModel.isLoadFinish, 10));
            // Three files are expected: one banner, one icon and one ad picture, each named
            // zoo.png in the summary.
            Assert.True(Player.RunUntil(() => Directory.GetFiles(Application.temporaryCachePath, "zoo.png", SearchOption.AllDirectories).Length == 3, 100));
            // QuitGame unloads a launched pack's bundles (before any launch it has no bundle sets).
            AssetBundleSubGameManager.Instance.Launch("Game001");
            GameManager.Instance.QuitGame();
            // One more frame lets whatever QuitGame leaves for the next frame run before the
            // checks.
            Player.Frame();

            // In the editor both managers keep the default pattern, unlike the bundle test below
            // where both switch to AssetBundleLoadPattern.
            Assert.IsType<DefaultLoadPattern>(ResourcesManager.LoadPattern);
            Assert.IsType<DefaultLoadPattern>(SceneResourcesManager.LoadPattern);
            Assert.True(SettingReader.ScriptableObject.IsNeedHotFix);
            Assert.Equal(new[] { "Game001" }, GameManager.Instance.localGameStateInfo.GetGameList());
            Assert.Equal("1.2", GameManager.Instance.SummaryInfo.appver);
            Assert.Equal(4, GameManager.Instance.localGameStateInfo.GetBannerTexture("Game001").width);
            Assert.NotNull(GameManager.Instance.GetGameStateInfo("Game001").GetIcon());
            Assert.Equal("MainApp_MainScene", SceneManager.GetActiveScene().name);
            // No log line may mention xLua, so the prefab's Lua ran without a logged xLua error.
            Assert.DoesNotContain(Logs, l => l.Contains("xLua"));
        }
    }

    // A device, or the editor with isLoadFromAssetBundle, loads the prefab from the main app's
    // bundles at the root of the shipped folder.
    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    public void J01_GameLaunch_loads_the_launch_prefab_through_the_main_app_bundles(bool editor, bool isLoadFromAssetBundle)
    {
        // With (false, false) the device path loads from bundles whatever the flag says; with
        // (true, true) the editor does so only because the flag is set.
        Packs.Settings(isLoadFromAssetBundle);
        const string prefab = "assets/ui/generalui/prefabs/gamelaunch.prefab";
        // The prefab is stored by its lower-case asset path, and the manifest makes ui.ab depend
        // on atlas.ab, so both bundles have to load.
        Packs.Bundle(Common.INITIAL_PATH + "/ui.ab", prefab, "{\"name\": \"GameLaunch\"}");
        Packs.Bundle(Common.INITIAL_PATH + "/atlas.ab", "assets/ui/generalui/atlas.txt", "atlas");
        Packs.Manifests(Common.INITIAL_PATH, 1, "{\"ui.ab\": [\"atlas.ab\"]}", Packs.Entry("ui.ab", true, false, null, prefab), Packs.Entry("atlas.ab", true, false, null));
        Player.SetEditor(editor);
        new GameObject("GameLaunch").AddComponent<GameLaunch>();

        Assert.True(Player.RunUntil(StandsFromBundle, 10));
        Assert.IsType<AssetBundleLoadPattern>(ResourcesManager.LoadPattern);
        Assert.IsType<AssetBundleLoadPattern>(SceneResourcesManager.LoadPattern);
        Assert.True(AssetBundleManager.Instance.IsReady);
    }

    [Fact]
    public void J01_GameLaunch_waits_for_the_main_app_bundles_and_loads_nothing_when_they_fail()
    {
        // Settings are written but no bundles or manifests, so the bundle manager has nothing to
        // load.
        Packs.Settings();
        new GameObject("GameLaunch").AddComponent<GameLaunch>();

        // Five frames are enough for the manager to report failure; the prefab must still be
        // absent.
        Player.Frames(5);

        Assert.False(StandsFromBundle());
        Assert.True(AssetBundleManager.Instance.IsFailed);
        Assert.Contains("Error: AssetBundleManager Launch Fail!", Logs);
    }

    [Fact]
    public void J02_SettingReader_reads_the_main_apps_settings_asset_from_Resources_once_or_else_the_sub_games()
    {
        // The Resources asset says German, and the first read returns that language.
        Directory.CreateDirectory(Path.Combine(Application.dataPath, "Resources"));
        File.WriteAllText(Path.Combine(Application.dataPath, "Resources", "SubGameSettingAsset.asset"), "{\"m_Script\": \"TORVILOR.SettingAsset\", \"Language\": \"German\"}");
        Assert.Equal(SystemLanguage.German, SettingReader.ScriptableObject.Language);
        // New settings are written after that first read; the following read is expected to carry
        // their language and flags, not German.
        Packs.Settings(true, "ChineseSimplified");

        SettingAsset settings = SettingReader.ScriptableObject;

        Assert.False(settings.IsNeedHotFix);
        Assert.True(settings.isLoadFromAssetBundle);
        Assert.Equal(SystemLanguage.ChineseSimplified, settings.Language);
        Assert.True(settings.isUseProductionServerInDebug);
        // The generic reader base must hand back the very same SettingAsset instance.
        Assert.Same(settings, IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject);
    }
}
