/*
 * These tests cover five areas of MainApp: loading the summary, the saved local game record and
 * its cached images, downloading banners, icons and ad pictures, and game state changes. Each test
 * shares state through GameManager.Instance.SummaryInfo, the PlayerPrefs key "summaryJson", and
 * files under the cache, persistent and StreamingAssets folders. Coroutines run on GameManager
 * while Player advances frames until a flag turns true. Outcomes are read from the requests a
 * LocalServer recorded, from the Logs lines and from the loaded textures. Because each cached PNG
 * has its own size, a texture's width and height show which file was read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MainApp;
using TORVILOR;
using UnityEngine;
using Xunit;

public class MainAppTests : StandInTest
{
    /// <summary>
    /// One game, Game001, with a url_prefix and showName "Zoo". J12 expects this exact text to be
    /// kept in PlayerPrefs after a successful load.
    /// </summary>
    const string Summary = "{\"banner\":[],\"gamelist\":[\"Game001\"],\"appver\":\"1.2\",\"gameconfig\":{\"Game001\":{\"url_prefix\":\"http://cdn.example\",\"showName\":\"Zoo\"}}}";

    // The settings asset as GameLaunch leaves it: hot fix forced on.
    static void Settings(bool hotFix = true)
    {
        Packs.Settings();
        SettingReader.ScriptableObject.IsNeedHotFix = hotFix;
    }

    static void Load()
    {
        // The flag is cleared before the load starts. If it were left true from an earlier load,
        // RunUntil would return before this load had run.
        SummaryModel.isLoadFinish = false;
        GameManager.Instance.StartCoroutine(SummaryModel.Load("MainApp"));
        // The test fails if SummaryModel does not report finishing within RunUntil's limit.
        Assert.True(Player.RunUntil(() => SummaryModel.isLoadFinish, 100));
    }

    // Runs a coroutine on the GameManager until it ends.
    static void RunToEnd(IEnumerator routine)
    {
        bool done = false;
        // Then wraps the routine, so done turns true only after the whole routine and its nested
        // yields have ended.
        GameManager.Instance.StartCoroutine(Then(routine, () => done = true));
        Assert.True(Player.RunUntil(() => done, 100));
    }

    static IEnumerator Then(IEnumerator routine, Action end)
    {
        // Yielding an IEnumerator inside a Unity coroutine waits for that nested routine to finish
        // before end runs.
        yield return routine;
        end();
    }

    static byte[] Png(int width, int height)
    {
        // The size is what matters. Later tests check width and height after loading to tell which
        // cached file was picked up.
        return new Texture2D(width, height).EncodeToPNG();
    }

    static void CacheFile(string folder, string name, byte[] data)
    {
        // WriteAllBytes does not create folders, so the folder is made first. An empty folder name
        // writes into the cache root, as J13 does with "".
        Directory.CreateDirectory(Path.Combine(Application.temporaryCachePath, folder));
        File.WriteAllBytes(Path.Combine(Application.temporaryCachePath, folder, name), data);
    }

    static SummaryModel SummaryWith(string urlPrefix, params AdPicInfo[] adPic)
    {
        SummaryModel summary = new SummaryModel { banner = new List<BannerInfo>(), gameconfig = new Dictionary<string, AppResInfo>() };
        // Icon version 3 and filename "zoo.png" are the values the J15 tests compare their local
        // icon record against.
        summary.gameconfig["Game001"] = new AppResInfo { url_prefix = urlPrefix, icon = new IconInfo { version = 3, filename = "zoo.png" }, adPic = adPic.ToList() };
        // The assignment both installs the summary on GameManager and returns it.
        return GameManager.Instance.SummaryInfo = summary;
    }

    // ---- J12 the summary ----

    [Fact]
    public void J12_SummaryModel_Load_fetches_the_summary_from_the_url_the_first_answer_gives()
    {
        using (LocalServer server = new LocalServer())
        {
            Settings();
            // The first answer's body is itself a URL, and Load then fetches that URL for the
            // summary JSON.
            server.Serve("/summary", server.Url + "/v3/summary.json");
            server.Serve("/v3/summary.json", Summary);

            Load();

            // The query carries platform, app name, language and channel. The channel is empty
            // here.
            Assert.Equal(new[] { "/summary?p=android&a=MainApp&lang=english&channel=", "/v3/summary.json" }, server.Requests);
            Assert.Equal("1.2", GameManager.Instance.SummaryInfo.appver);
            Assert.Equal("Zoo", GameManager.Instance.SummaryInfo.gameconfig["Game001"].showName);
            // Only a successful fetch overwrites the kept copy, which J12's offline tests read
            // back.
            Assert.Equal(Summary, PlayerPrefs.GetString("summaryJson"));
        }
    }

    /// <summary>
    /// Rows trace the mapping. Android gives p=android, OSXEditor gives p=ios, and LinuxPlayer
    /// gives an empty p. German falls back to english and ChineseTraditional becomes chinese. The
    /// second host is used only for a debug build with isUseProductionServerInDebug false; the
    /// third row, not a debug build, goes to the first host even with that flag false.
    /// </summary>
    [Theory]
    [InlineData(RuntimePlatform.Android, SystemLanguage.English, "", true, true, "https://summary-host.example/summary?p=android&a=MainApp&lang=english&channel=")]
    [InlineData(RuntimePlatform.OSXEditor, SystemLanguage.ChineseTraditional, "HUAWEI", true, false, "http://192.168.2.136/summary?p=ios&a=MainApp&lang=chinese&channel=HUAWEI")]
    [InlineData(RuntimePlatform.LinuxPlayer, SystemLanguage.German, "", false, false, "https://summary-host.example/summary?p=&a=MainApp&lang=english&channel=")]
    public void J12_The_summary_is_asked_by_platform_language_and_channel_from_the_host_the_build_picks(RuntimePlatform platform, SystemLanguage language, string channel, bool debugBuild, bool production, string url)
    {
        using (LocalServer server = new LocalServer())
        {
            Settings();
            SettingReader.ScriptableObject.Language = language;
            SettingReader.ScriptableObject.isUseProductionServerInDebug = production;
            Player.SetPlatform(platform);
            Player.SetDebugBuild(debugBuild);
            Platform.Native.Channel = channel;

            Load();

            // Nothing is served for /summary, so one request is recorded and it fails.
            Assert.Single(server.Requests);
            // The failure log ends with the full URL built from the row's inputs, which is how the
            // URL is checked.
            Assert.Contains(Logs, l => l.StartsWith("Error: ") && l.EndsWith(" url:" + url));
            Assert.Contains("Error: No Summary GameInfo!", Logs);
        }
    }

    /// <summary>
    /// Row 1: hot fix plus a kept copy gives "cached". Row 2: without hot fix the kept copy is
    /// ignored and StreamingAssets/summary.json is read. Row 3: hot fix with nothing kept also
    /// falls back to the bundled file.
    /// </summary>
    [Theory]
    [InlineData(true, true, "cached")]
    [InlineData(false, true, "bundled")]
    [InlineData(true, false, "bundled")]
    public void J12_Without_the_network_the_summary_comes_from_the_kept_copy_only_in_hot_fix_then_from_StreamingAssets(bool hotFix, bool kept, string appver)
    {
        using (LocalServer server = new LocalServer())
        {
            Settings(hotFix);
            // A 500 on the first request stands for no network.
            server.Serve("/summary", "down", 500);
            if (kept) PlayerPrefs.SetString("summaryJson", "{\"appver\":\"cached\"}");
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "summary.json"), "{\"appver\":\"bundled\"}");

            Load();

            Assert.Equal(appver, GameManager.Instance.SummaryInfo.appver);
            // The server is asked only when hot fix is on. Without it Load goes straight to the
            // local copies.
            Assert.Equal(hotFix ? 1 : 0, server.Requests.Length);
        }
    }

    [Fact]
    public void J12_With_no_summary_anywhere_Load_logs_the_error_and_still_finishes()
    {
        using (LocalServer server = new LocalServer())
        {
            Settings();

            Load();

            // No route, no kept copy and no bundled file leave SummaryInfo null, yet isLoadFinish
            // still turns true in Load.
            Assert.Null(GameManager.Instance.SummaryInfo);
            Assert.Equal("Error: No Summary GameInfo!", Logs.Last());
        }
    }

    /// <summary>
    /// A JSON null, a non-JSON page with status 200, and a 503 are all second answers that hold no
    /// summary.
    /// </summary>
    [Theory]
    [InlineData("null", 200)]
    [InlineData("<html>busy</html>", 200)]
    [InlineData("busy", 503)]
    public void J12_A_second_answer_that_fails_or_holds_no_summary_leaves_the_kept_copy(string body, int status)
    {
        using (LocalServer server = new LocalServer())
        {
            Settings();
            PlayerPrefs.SetString("summaryJson", "{\"appver\":\"cached\"}");
            server.Serve("/summary", server.Url + "/v3/summary.json");
            server.Serve("/v3/summary.json", body, status);

            Load();

            Assert.Equal("cached", GameManager.Instance.SummaryInfo.appver);
            // The kept text stays as it was, so a bad answer never replaces a good copy.
            Assert.Equal("{\"appver\":\"cached\"}", PlayerPrefs.GetString("summaryJson"));
            // Only a non-200 status logs the failing URL. A 200 with no usable body is dropped
            // without that log line.
            Assert.Equal(status != 200, Logs.Any(l => l.EndsWith(" url:" + server.Url + "/v3/summary.json")));
        }
    }

    // ---- J13 the local record and its cached images ----

    [Fact]
    public void J13_LocalGameStateInfo_keeps_games_and_banners_across_Save_and_Load_and_reads_their_cached_images()
    {
        // With no record file, Load starts with no games.
        LocalGameStateInfo local = LocalGameStateInfo.Load();
        Assert.Empty(local.GetGameList());
        GameStateInfo zoo = new GameStateInfo { gameName = "Game001", showName = "Zoo" };
        zoo.adPic.Add(new AdPicInfo { version = 2, filename = "zoo1.png" });
        local.mLocalGameStateInfo["Game001"] = zoo;
        local.mLocalBannerInfoDic["Game001"] = new BannerInfo { version = 4, app = "Game001", filename = "zoo-banner.png" };
        // Save writes the record to disk and logs its duration, which is checked after the reload.
        local.Save();
        CacheFile("banner", "zoo-banner.png", Png(8, 4));
        CacheFile("image", "zoo1.png", Png(3, 5));

        // A second Load reads back what Save wrote.
        LocalGameStateInfo loaded = LocalGameStateInfo.Load();

        Assert.Contains(Logs, l => l.StartsWith("Log: LocalGameStateInfo Save use ") && l.EndsWith("ms"));
        Assert.Equal(new[] { "Game001" }, loaded.GetGameList());
        Assert.Equal("Zoo", loaded.GetGameStateInfo("Game001").showName);
        Assert.Equal(4, loaded.GetBannerInfo("Game001").version);
        // An unknown game name gives null rather than throwing, for both game state and banner.
        Assert.Null(loaded.GetGameStateInfo("Game002"));
        Assert.Null(loaded.GetBannerInfo("Game002"));
        Texture2D banner = loaded.GetBannerTexture("Game001");
        // The 8x4 size shows the texture came from banner/zoo-banner.png in the temporary cache.
        Assert.Equal(new[] { 8, 4 }, new[] { banner.width, banner.height });
        Texture2D adPic = loaded.GetAdPicTexture("Game001", 0);
        // Index 0 of adPic reads image/zoo1.png, which is 3x5.
        Assert.Equal(new[] { 3, 5 }, new[] { adPic.width, adPic.height });
    }

    /// <summary>
    /// The three rows are a JSON null, no file at all, and JSON cut off mid-object. Each loads as
    /// an empty record rather than failing.
    /// </summary>
    [Theory]
    [InlineData("null")]
    [InlineData(null)]
    [InlineData("{\"mLocalGameStateInfo\": {")]
    public void J13_A_missing_empty_or_cut_record_file_loads_as_a_fresh_record(string json)
    {
        if (json != null) File.WriteAllText(Path.Combine(Application.persistentDataPath, "localgamestateinfo.json"), json);

        LocalGameStateInfo local = LocalGameStateInfo.Load();

        Assert.Empty(local.mLocalGameStateInfo);
        Assert.Empty(local.mLocalBannerInfoDic);
    }

    /// <summary>
    /// Row 1 names a file that leaves its folder. Row 2 asks for index 1 of a one-entry adPic list.
    /// Row 3 names a file that was never cached.
    /// </summary>
    [Theory]
    [InlineData("../zoo.png", 0)]
    [InlineData("zoo.png", 1)]
    [InlineData("later.png", 0)]
    public void J13_An_image_outside_its_folder_past_the_list_or_not_downloaded_reads_as_no_texture(string file, int sortNo)
    {
        // zoo.png is written into the cache root as well, so "../zoo.png" exists on disk and only
        // the folder rule can reject it.
        foreach (string folder in new[] { "", "banner", "image" }) CacheFile(folder, "zoo.png", Png(2, 2));
        LocalGameStateInfo local = LocalGameStateInfo.Load();
        GameStateInfo zoo = new GameStateInfo { gameName = "Game001" };
        zoo.adPic.Add(new AdPicInfo { filename = file });
        local.mLocalGameStateInfo["Game001"] = zoo;
        local.mLocalBannerInfoDic["Game001"] = new BannerInfo { app = "Game001", filename = file };

        Assert.Null(local.GetAdPicTexture("Game001", sortNo));
        // The banner is checked only when sortNo is 0, because in the "zoo.png" row the banner
        // file exists and does load.
        if (sortNo == 0) Assert.Null(local.GetBannerTexture("Game001"));
    }

    // ---- J14 banners ----

    [Fact]
    public void J14_DownloadBanner_waits_for_the_summary_then_fetches_records_and_saves_each_new_banner()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Serve("/cdn/banner/zoo-banner.png", Png(6, 2));
            LocalGameStateInfo local = LocalGameStateInfo.Load();
            List<string> called = new List<string>();
            local.OnBannerDownloadCallback += info => { called.Add(info.app + " " + info.version); return null; };
            bool done = false;
            GameManager.Instance.StartCoroutine(Then(local.DownloadBanner(), () => done = true));
            // While no summary is set, DownloadBanner keeps waiting across these frames and
            // requests nothing.
            Player.Frames(3);
            Assert.Empty(server.Requests);

            // Once the summary arrives, the banner URL is built as url_prefix + "/banner/" +
            // filename.
            GameManager.Instance.SummaryInfo = new SummaryModel { banner = new List<BannerInfo> { new BannerInfo { version = 2, app = "Game001", url_prefix = server.Url + "/cdn", filename = "zoo-banner.png" } } };
            Assert.True(Player.RunUntil(() => done, 100));

            Assert.Equal(new[] { "/cdn/banner/zoo-banner.png" }, server.Requests);
            Assert.Equal(new[] { "Game001 2" }, called);
            Assert.Contains("Log: save banner :zoo-banner.png", Logs);
            // The fresh Load shows DownloadBanner saved the record itself after storing the image.
            LocalGameStateInfo saved = LocalGameStateInfo.Load();
            Assert.Equal(2, saved.GetBannerInfo("Game001").version);
            Assert.Equal(6, saved.GetBannerTexture("Game001").width);
        }
    }

    [Fact]
    public void J14_DownloadBanner_skips_a_name_outside_the_banner_folder_and_stops_at_a_failed_download()
    {
        using (LocalServer server = new LocalServer())
        {
            string cdn = server.Url + "/cdn";
            server.Serve("/cdn/banner/c.png", Png(2, 2));
            // A has a name leaving the banner folder, B is not served, and C would succeed.
            GameManager.Instance.SummaryInfo = new SummaryModel { banner = new List<BannerInfo> {
                new BannerInfo { version = 1, app = "A", url_prefix = cdn, filename = "../a.png" },
                new BannerInfo { version = 1, app = "B", url_prefix = cdn, filename = "b.png" },
                new BannerInfo { version = 1, app = "C", url_prefix = cdn, filename = "c.png" } } };
            LocalGameStateInfo local = LocalGameStateInfo.Load();

            RunToEnd(local.DownloadBanner());

            // A is skipped without a request. B's failure ends the loop, so C is never asked for.
            Assert.Equal(new[] { "/cdn/banner/b.png" }, server.Requests);
            Assert.Contains("Error: invalid banner filename :../a.png", Logs);
            Assert.Contains("Error: download error banner :b.png error: download Error", Logs);
            Assert.Null(local.GetBannerInfo("A"));
            // B's entry exists with version 0: the record is made before the download and its
            // version is set only on success.
            Assert.Equal(0, local.GetBannerInfo("B").version);
            Assert.Null(local.GetBannerTexture("B"));
            // After a failure nothing is written to the record file.
            Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "localgamestateinfo.json")));
        }
    }

    /// <summary>
    /// Row 1 has the same version and a renamed file that is already cached, so the record is
    /// repointed without a fetch. Row 2 has the same version and the same name, so nothing happens
    /// and no callback fires. Row 3 has a newer version, so the file is fetched.
    /// </summary>
    [Theory]
    [InlineData(3, "old.png", "new.png", 0)]
    [InlineData(3, "new.png", "new.png", 0)]
    [InlineData(4, "old.png", "new.png", 1)]
    public void J14_A_banner_on_disk_is_fetched_again_only_for_a_newer_version_and_a_new_name_is_just_repointed(int version, string localName, string newName, int fetched)
    {
        using (LocalServer server = new LocalServer())
        {
            server.Serve("/cdn/banner/new.png", Png(2, 2));
            // new.png is already cached, so a rename alone never needs the network.
            CacheFile("banner", "new.png", Png(2, 2));
            LocalGameStateInfo local = LocalGameStateInfo.Load();
            local.mLocalBannerInfoDic["A"] = new BannerInfo { version = 3, app = "A", filename = localName };
            int called = 0;
            local.OnBannerDownloadCallback += info => { called++; return null; };
            GameManager.Instance.SummaryInfo = new SummaryModel { banner = new List<BannerInfo> { new BannerInfo { version = version, app = "A", url_prefix = server.Url + "/cdn", filename = newName } } };

            RunToEnd(local.DownloadBanner());

            Assert.Equal(fetched, server.Requests.Length);
            Assert.Equal(localName == newName && fetched == 0 ? 0 : 1, called);
            Assert.Equal("new.png", local.GetBannerInfo("A").filename);
            // In every row the entry ends with the summary's filename and version.
            Assert.Equal(version, local.GetBannerInfo("A").version);
        }
    }

    // ---- J15 icons ----

    [Fact]
    public void J15_DownloadIcon_fetches_the_summary_icon_and_GetIcon_reads_it()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Serve("/cdn/icon/zoo.png", Png(4, 4));
            // The summary's icon is version 3, "zoo.png", fetched from url_prefix +
            // "/icon/zoo.png".
            SummaryWith(server.Url + "/cdn");
            GameStateInfo zoo = new GameStateInfo { gameName = "Game001" };
            IconInfo called = null;
            zoo.OnIconDownloadCallback += info => { called = info; return null; };
            Assert.Null(zoo.GetIcon());

            RunToEnd(zoo.DownloadIcon());

            // The callback receives the same IconInfo object the game now holds.
            Assert.Same(zoo.iconInfo, called);
            Assert.Equal(3, zoo.iconInfo.version);
            Assert.Equal("zoo.png", zoo.iconInfo.filename);
            Assert.Equal(4, zoo.GetIcon().width);
            Assert.Contains("Log: save icon :Game001", Logs);
        }
    }

    /// <summary>
    /// Row 1 has the same version with the file on disk, so there is no fetch. Row 2 has an older
    /// version. Row 3 has the file missing. Nothing is served under /cdn/icon, so every fetch
    /// fails.
    /// </summary>
    [Theory]
    [InlineData(3, true, 0)]
    [InlineData(2, true, 1)]
    [InlineData(3, false, 1)]
    public void J15_An_icon_is_fetched_when_missing_or_older_and_a_failed_fetch_keeps_the_old_record(long localVersion, bool onDisk, int fetched)
    {
        using (LocalServer server = new LocalServer())
        {
            SummaryWith(server.Url + "/cdn");
            if (onDisk) CacheFile("icon", "zoo.png", Png(2, 2));
            GameStateInfo zoo = new GameStateInfo { gameName = "Game001" };
            zoo.iconInfo = new IconInfo { version = localVersion, filename = "zoo.png" };

            RunToEnd(zoo.DownloadIcon());

            Assert.Equal(fetched, server.Requests.Length);
            // On failure the old version stays, so the next run tries again.
            Assert.Equal(localVersion, zoo.iconInfo.version);
            Assert.Equal(fetched == 1, Logs.Contains("Error: download error icon :Game001 error: download Error url:" + server.Url + "/cdn/icon/zoo.png"));
        }
    }

    // ---- J16 ad pictures ----

    [Fact]
    public void J16_DownloadAdPic_fetches_each_image_entry_and_skips_other_types()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Serve("/cdn/image/a.png", Png(2, 2));
            server.Serve("/cdn/image/c.png", Png(2, 2));
            // The middle entry has type "video", and only image entries are downloaded.
            SummaryWith(server.Url + "/cdn",
                new AdPicInfo { version = 1, filename = "a.png" },
                new AdPicInfo { version = 1, type = "video", filename = "b.mp4" },
                new AdPicInfo { version = 2, filename = "c.png" });
            GameStateInfo zoo = new GameStateInfo { gameName = "Game001" };
            List<string> called = new List<string>();
            zoo.OnAdPicDownloadCallback += (info, sortNo) => { called.Add(sortNo + " " + info.filename); return null; };

            RunToEnd(zoo.DownloadAdPic());

            Assert.Equal(new[] { "/cdn/image/a.png", "/cdn/image/c.png" }, server.Requests);
            // sortNo is the entry's index in the summary list, so c.png reports 2, not 1.
            Assert.Equal(new[] { "0 a.png", "2 c.png" }, called);
            // The video entry is still copied into adPic, at version 0 and with its type.
            Assert.Equal(new long[] { 1, 0, 2 }, zoo.adPic.Select(p => p.version));
            Assert.Equal("video", zoo.adPic[1].type);
        }
    }

    [Fact]
    public void J16_A_failed_ad_picture_stops_the_run()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Serve("/cdn/image/b.png", Png(2, 2));
            // a.png is not served but b.png is.
            SummaryWith(server.Url + "/cdn", new AdPicInfo { version = 1, filename = "a.png" }, new AdPicInfo { version = 1, filename = "b.png" });
            GameStateInfo zoo = new GameStateInfo { gameName = "Game001" };

            RunToEnd(zoo.DownloadAdPic());

            // The failure on a.png ends the run before b.png is requested.
            Assert.Equal(new[] { "/cdn/image/a.png" }, server.Requests);
            Assert.Contains("Error: download error AdPic :Game001 error: download Error", Logs);
            Assert.Equal(0, zoo.adPic[0].version);
        }
    }

    /// <summary>
    /// Row 1 has a cached image entry under an old name, which is repointed to a.png without a
    /// fetch. Row 2 has a local entry marked as video, which is fetched again as an image.
    /// </summary>
    [Theory]
    [InlineData("image", "old.png", 0)]
    [InlineData("video", "a.png", 1)]
    public void J16_An_ad_picture_on_disk_is_repointed_when_renamed_and_fetched_again_when_it_was_a_video(string localType, string localName, int fetched)
    {
        using (LocalServer server = new LocalServer())
        {
            server.Serve("/cdn/image/a.png", Png(2, 2));
            CacheFile("image", "a.png", Png(2, 2));
            SummaryWith(server.Url + "/cdn", new AdPicInfo { version = 1, filename = "a.png" });
            GameStateInfo zoo = new GameStateInfo { gameName = "Game001" };
            zoo.adPic.Add(new AdPicInfo { version = 1, type = localType, filename = localName });
            int called = 0;
            zoo.OnAdPicDownloadCallback += (info, sortNo) => { called++; return null; };

            RunToEnd(zoo.DownloadAdPic());

            Assert.Equal(fetched, server.Requests.Length);
            Assert.Equal(1, called);
            Assert.Equal("a.png", zoo.adPic[0].filename);
            // A second run finds everything current, so it adds no requests and no callbacks.
            RunToEnd(zoo.DownloadAdPic());
            Assert.Equal(fetched, server.Requests.Length);
            Assert.Equal(1, called);
        }
    }

    // ---- J17 game state ----

    [Fact]
    public void J17_SetGameState_stores_the_state_and_reports_every_set()
    {
        GameStateInfo zoo = new GameStateInfo { gameName = "Game001" };
        List<string> changed = new List<string>();
        zoo.OnGameStateChangeCallback += name => { changed.Add(name); return null; };

        zoo.SetGameState(GameState.Downloaded);
        // Setting the same state twice still calls the callback twice, each time with the
        // gameName.
        zoo.SetGameState(GameState.Downloaded);

        Assert.Equal(GameState.Downloaded, zoo.GetGameState());
        Assert.Equal(new[] { "Game001", "Game001" }, changed);
    }
}
