/*
 * Checks GameManager's launch and quit of a sub-game pack, and its two lookups. ShippedPack writes
 * the settings, a store bundle under the initial path holding one product file per store folder,
 * and the manifest that lists them. StartGame is then stepped frame by frame with Player.RunUntil
 * until onStartGameCallback fires. SyncedPlists reads back, from the recorded native calls, the
 * store file paths sent with action SyncIapPlist, and WJUtils shows which product file was
 * unpacked.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using AssetBundleBrowser.AssetBundlePacker;
using MainApp;
using Platform;
using TORVILOR;
using UnityEngine;
using Xunit;

public class GameManagerTests : StandInTest
{
    /// <summary>
    /// Action number of the native calls whose JSON carries a "path" property; SyncedPlists filters
    /// on it.
    /// </summary>
    const int SyncIapPlist = 143;

    /// <summary>
    /// A minimal plist whose only entry is the product id under "unlock".
    /// WJUtils.GetProductInfoList yields that id, which tells the tests which store file was used.
    /// </summary>
    static string Plist(string product)
    {
        return "<plist version=\"1.0\"><dict><key>unlock</key><string>" + product + "</string></dict></plist>";
    }

    // The shipped pack Game001 with its store files, and the settings as GameLaunch leaves them.
    static void ShippedPack(SystemLanguage language)
    {
        // IsNeedHotFix, the language and the bundle load pattern are set the way a launch leaves
        // them, before StartGame reads them. The bundle pairs each asset path with its contents,
        // and the manifest entry names all three store assets.
        Packs.Settings();
        SettingReader.ScriptableObject.IsNeedHotFix = true;
        SettingReader.ScriptableObject.Language = language;
        ResourcesManager.LoadPattern = new AssetBundleLoadPattern();
        string folder = Common.INITIAL_PATH + "/Game001";
        Packs.Bundle(folder + "/store.ab", Store("Chinese"), Plist("cn.unlock"), Store("English"), Plist("en.unlock"), Store("HUAWEI"), Plist("hw.unlock"));
        Packs.Manifests(folder, 1, "{}", Packs.Entry("store.ab", true, false, null, Store("Chinese"), Store("English"), Store("HUAWEI")));
    }

    /// <summary>
    /// Asset paths inside the bundle are lowercase, for example
    /// assets/game001/store/english/productinfo.plist.txt.
    /// </summary>
    static string Store(string name)
    {
        return "assets/game001/store/" + name.ToLower() + "/productinfo.plist.txt";
    }

    static string[] SyncedPlists()
    {
        // Parses each matching call's jsonData and collects its path, in call order.
        return Native.Calls.Where(c => c.action == SyncIapPlist)
            .Select(c => JsonDocument.Parse(c.jsonData).RootElement.GetProperty("path").GetString()).ToArray();
    }

    [Fact]
    public void J03_StartGame_launches_the_pack_syncs_its_store_restarts_Lua_and_calls_back_a_frame_later()
    {
        // The Lua env is captured before the launch. RunUntil polls for up to 100 frames, noting
        // the first frame on which XLuaManager holds a different env (the restart), and stops once
        // the callback has run. By then the sub-game manager is ready for Game001. Exactly one
        // store file was synced, at the pack's Store/English path with its capitals, its product
        // is en.unlock, and the callback came exactly one frame after the restart.
        ShippedPack(SystemLanguage.English);
        XLua.LuaEnv before = XLuaManager.Instance.GetLuaEnv();
        int restartFrame = -1, calledFrame = -1;
        GameManager.Instance.onStartGameCallback += () => calledFrame = Time.frameCount;

        GameManager.Instance.StartGame("Game001");
        Assert.True(Player.RunUntil(() =>
        {
            if (restartFrame < 0 && XLuaManager.Instance.GetLuaEnv() != before) restartFrame = Time.frameCount;
            return calledFrame >= 0;
        }, 100));

        Assert.Equal("Game001", ResourcesManager.GAME_FOLDER);
        Assert.True(AssetBundleSubGameManager.Instance.IsReady);
        Assert.Equal("Game001", AssetBundleSubGameManager.Instance.GamePackName);
        Assert.Equal(new[] { Common.PATH + "/Game001/Store/English/productInfo.plist" }, SyncedPlists());
        Assert.Equal("en.unlock", WJUtils.GetProductInfoList().Single());
        Assert.Equal(restartFrame + 1, calledFrame);
    }

    [Theory]
    [InlineData(SystemLanguage.Chinese, "", "cn.unlock")]
    [InlineData(SystemLanguage.ChineseSimplified, "", "cn.unlock")]
    [InlineData(SystemLanguage.ChineseTraditional, "", "cn.unlock")]
    [InlineData(SystemLanguage.Japanese, "", "en.unlock")]
    [InlineData(SystemLanguage.English, "HUAWEI", "hw.unlock")]
    public void J03_The_store_file_unpacked_at_first_launch_follows_the_language_and_the_HUAWEI_channel_overrides_it(SystemLanguage language, string channel, string product)
    {
        // Rows: all three Chinese languages pick the Chinese store, while Japanese, which has no
        // store of its own, falls back to the English one. A channel string that matches a store
        // folder overrides the English language. The channel is set on Native before the launch
        // reads it.
        ShippedPack(language);
        Native.Channel = channel;
        bool called = false;
        GameManager.Instance.onStartGameCallback += () => called = true;

        GameManager.Instance.StartGame("Game001");
        Assert.True(Player.RunUntil(() => called, 100));

        Assert.Equal(product, WJUtils.GetProductInfoList().Single());
    }

    [Fact]
    public void J04_QuitGame_sends_Lua_to_the_main_scene_destroys_the_sub_game_root_and_unloads_the_bundles()
    {
        // After a full launch, an asset is loaded, a root object with the sub-game root name is
        // created, and the main Lua env gets a LoadingSceneBase stub that stores GotoScene's three
        // arguments in the global goneTo. One frame after QuitGame the stub has been called with
        // the main scene, the loading scene and 1, and the root is gone. Loading the same asset
        // now gives a new object, while the earlier one still exists.
        ShippedPack(SystemLanguage.English);
        bool started = false;
        GameManager.Instance.onStartGameCallback += () => started = true;
        GameManager.Instance.StartGame("Game001");
        Assert.True(Player.RunUntil(() => started, 100));
        TextAsset level = AssetBundleSubGameManager.Instance.LoadAsset<TextAsset>(Store("English"));
        GameObject root = new GameObject("_LBLibrarySubGameUnity_");
        XLuaManagerMain.Instance.GetLuaEnv().DoString("LoadingSceneBase = {} function LoadingSceneBase:GotoScene(a, b, c) goneTo = a .. ',' .. b .. ',' .. c end");

        GameManager.Instance.QuitGame();
        Player.Frame();

        Assert.Equal("MainApp_MainScene,MainApp_LoadingScene,1", XLuaManagerMain.Instance.GetLuaEnv().Global.Get<string>("goneTo"));
        Assert.True(root == null);
        Assert.False(level == null);
        Assert.NotSame(level, AssetBundleSubGameManager.Instance.LoadAsset<TextAsset>(Store("English")));
    }

    [Fact]
    public void J05_GameManager_finds_a_games_local_record_and_its_summary_entry()
    {
        // summary.json gives Game001 a gameconfig entry, and a saved LocalGameStateInfo records it
        // with a show name. SummaryModel.Load runs as a coroutine and gets one frame before the
        // lookups. For an unknown game, GetGameStateInfo gives null but GetAppResInfo throws
        // KeyNotFoundException, so the two lookups treat a missing name differently.
        Packs.Settings();
        File.WriteAllText(Application.streamingAssetsPath + "/summary.json", "{\"gameconfig\":{\"Game001\":{\"url_prefix\":\"http://cdn.example\"}}}");
        LocalGameStateInfo saved = new LocalGameStateInfo();
        saved.mLocalGameStateInfo["Game001"] = new GameStateInfo { gameName = "Game001", showName = "Zoo" };
        saved.Save();
        GameManager.Instance.StartCoroutine(SummaryModel.Load("MainApp"));
        Player.Frame();
        GameManager.Instance.localGameStateInfo = LocalGameStateInfo.Load();

        Assert.Equal("Zoo", GameManager.Instance.GetGameStateInfo("Game001").showName);
        Assert.Null(GameManager.Instance.GetGameStateInfo("Game002"));
        Assert.Equal("http://cdn.example", GameManager.Instance.GetAppResInfo("Game001").url_prefix);
        Assert.Throws<KeyNotFoundException>(() => GameManager.Instance.GetAppResInfo("Game002"));
    }
}
