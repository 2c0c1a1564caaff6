/*
 * Tests the asset-bundle pack manager against packs that the Packs helpers write to disk as zips
 * and JSON files. Most tests write a shipped Game001 pack under Common.INITIAL_PATH, and sometimes
 * an installed one under Common.PATH. Launched then switches ResourcesManager to bundle loading,
 * relaunches Game001 and steps frames until launch completes. Each test then checks the version,
 * files, log lines and loaded assets it expects from the manager. The last test checks
 * DownloadCache alone, saving bundle hashes to a file and reading them back.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Builds the small packs the tests read: a bundle is a zip whose entries are assets by lower-case
// path; the main manifest bundle "AssetBundle" holds "assetbundlemanifest" (bundle -> dependencies).
internal static class Packs
{
    /// <summary>
    /// Writes a fixed JSON settings asset in which only isLoadFromAssetBundle and Language vary.
    /// IsNeedHotFix is always written false, which is why Launched sets it true afterwards on the
    /// read settings.
    /// </summary>
    public static void Settings(bool isLoadFromAssetBundle = false, string language = "English")
    {
        string file = Path.Combine(Application.dataPath, "Resources", "SettingAsset.asset");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "{\"m_Script\": \"TORVILOR.SettingAsset\", \"IsNeedHotFix\": false, \"isLoadFromAssetBundle\": " + (isLoadFromAssetBundle ? "true" : "false")
                                + ", \"Language\": \"" + language + "\", \"isUseProductionServerInDebug\": true}");
    }

    /// <summary>
    /// The params alternate entry path and entry text, so an odd count throws at assetThenText[i +
    /// 1]. The directory is created before the delete because File.Delete throws on a missing
    /// folder but not on a missing file. The delete is needed because ZipFile.Open in Create mode
    /// fails on an existing file.
    /// </summary>
    public static void Bundle(string file, params string[] assetThenText)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.Delete(file);
        using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            for (int i = 0; i < assetThenText.Length; i += 2)
                using (StreamWriter w = new StreamWriter(zip.CreateEntry(assetThenText[i]).Open()))
                    w.Write(assetThenText[i + 1]);
    }

    /// <summary>
    /// A null scene leaves Scenes empty; assets are added in the order given.
    /// </summary>
    public static ResourcesManifestData.AssetBundle Entry(string name, bool native, bool permanent, string scene, params string[] assets)
    {
        ResourcesManifestData.AssetBundle ab = new ResourcesManifestData.AssetBundle { AssetBundleName = name, IsNative = native, IsPermanent = permanent };
        ab.Assets.AddRange(assets);
        if (scene != null) ab.Scenes.Add(scene);
        return ab;
    }

    /// <summary>
    /// Writes the two files a pack needs to launch: the main bundle, whose single entry carries the
    /// dependency JSON, and ResourcesManifest.cfg, with bundles keyed by name.
    /// </summary>
    public static void Manifests(string folder, uint version, string dependencies, params ResourcesManifestData.AssetBundle[] bundles)
    {
        Bundle(folder + "/AssetBundle", "assetbundlemanifest", dependencies);
        ResourcesManifestData data = new ResourcesManifestData { Version = version };
        foreach (ResourcesManifestData.AssetBundle ab in bundles) data.AssetBundles.Add(ab.AssetBundleName, ab);
        SimpleJsonWriter.WriteToFile(data, folder + "/ResourcesManifest.cfg");
    }

    /// <summary>
    /// Both paths are lower case, as the bundle entries store them; J08 shows lookups also accept
    /// other cases.
    /// </summary>
    public const string Level = "assets/game001/text/level.txt", Shared = "assets/game001/text/shared.txt";

    // The pack Game001: level.ab needs the permanent common.ab; scene.ab holds Game001_TestScene;
    // store.ab the store files; remote.ab is not shipped (it would be downloaded).
    public static void Game001(string folder, uint version, string levelText = "level")
    {
        Bundle(folder + "/level.ab", Level, levelText);
        Bundle(folder + "/common.ab", Shared, "shared");
        Bundle(folder + "/scene.ab", "assets/game001/scenes/game001_testscene.unity", "{}");
        Bundle(folder + "/store.ab", "assets/game001/store/chinese/productinfo.plist.txt", "cn", "assets/game001/store/english/productinfo.plist.txt", "en");
        Manifests(folder, version, "{\"level.ab\": [\"common.ab\"]}",
                  Entry("level.ab", true, false, null, Level),
                  Entry("common.ab", true, true, null, Shared),
                  Entry("scene.ab", true, false, "Game001_TestScene"),
                  Entry("store.ab", true, false, null, "assets/game001/store/chinese/productinfo.plist.txt", "assets/game001/store/english/productinfo.plist.txt"),
                  Entry("remote.ab", false, false, null, "assets/game001/text/remote.txt"));
        // The package level1 lists only the two text assets, yet J09 expects scene.ab among its
        // bundles as well as level.ab and common.ab.
        ResourcesPackagesData packages = new ResourcesPackagesData();
        packages.Packages.Add(new ResourcesPackagesData.Package { PackageName = "level1", AssetList = new List<string> { Level, Shared } });
        SimpleJsonWriter.WriteToFile(packages, folder + "/ResourcesPackages.cfg");
    }
}

public class AssetBundleTests : StandInTest
{
    /// <summary>
    /// The installed copy lives under Common.PATH, while the shipped copy lives under
    /// Common.INITIAL_PATH.
    /// </summary>
    static string Installed { get { return Common.PATH + "/Game001"; } }

    // What GameLaunch and GameManager.StartGame do before a pack is launched.
    static AssetBundleSubGameManager Launched()
    {
        Packs.Settings();
        TORVILOR.SettingReader.ScriptableObject.IsNeedHotFix = true;
        ResourcesManager.LoadPattern = new AssetBundleLoadPattern();
        ResourcesManager.SetGameFolderName("Game001");
        AssetBundleSubGameManager m = AssetBundleSubGameManager.Instance;
        Assert.True(m.Relaunch("Game001"));
        // Steps the player until WaitForLaunch reports done, and fails the test if that does not
        // happen within the bound.
        Assert.True(Player.RunUntil(m.WaitForLaunch, 100));
        return m;
    }

    [Fact]
    public void J07_Relaunch_unpacks_the_shipped_pack_on_first_run_and_reports_ready()
    {
        // Only a shipped copy at version 3 exists, so the first launch must unpack it; remote.ab
        // is listed in the manifest but has no file, so nothing is copied for it.
        Packs.Game001(Common.INITIAL_PATH + "/Game001", 3);

        AssetBundleSubGameManager m = Launched();

        Assert.True(m.IsReady);
        Assert.False(m.IsFailed);
        Assert.Equal(3u, m.Version);
        Assert.True(File.Exists(Installed + "/level.ab"));
        Assert.False(File.Exists(Installed + "/remote.ab"));
        Assert.Contains("Log: AssetbundleSubGameManager launch finish:Game001", Logs);
        // The store files are checked only after five more frames. The test expects them under the
        // mixed-case Store path with the .txt suffix dropped.
        Player.Frames(5);
        Assert.Equal("cn", File.ReadAllText(Installed + "/Store/Chinese/productInfo.plist"));
        Assert.Equal("en", File.ReadAllText(Installed + "/Store/English/productInfo.plist"));
        // A second Relaunch of a pack that is already launched is expected to return false.
        Assert.False(m.Relaunch("Game001"));
    }

    // An installed pack is unpacked again when it is older than the shipped one, or when an
    // earlier unpack did not finish; the shipped manifest's scratch copy is deleted. Shipped 0:
    // the pack is not shipped, so the installed one is kept.
    [Theory]
    [InlineData(1u, 2u, -1, true)]
    [InlineData(2u, 2u, -1, false)]
    [InlineData(2u, 2u, 0, true)]
    [InlineData(3u, 2u, -1, false)]
    [InlineData(2u, 0u, -1, false)]
    public void J07_Launch_unpacks_again_only_for_a_newer_shipped_version_or_an_unfinished_unpack(uint installed, uint shipped, int finished, bool unpacks)
    {
        // Cases traced: installed 1 with shipped 2 unpacks and reports version 2. Installed 2 with
        // shipped 2 keeps the installed "old level" text unless the flag is set to 0, meaning an
        // unfinished unpack. Installed 3 with shipped 2 keeps 3. Shipped 0 writes no shipped pack,
        // so installed 2 is kept.
        if (shipped > 0) Packs.Game001(Common.INITIAL_PATH + "/Game001", shipped);
        Packs.Game001(Installed, installed, "old level");
        // A finished value of -1 leaves the PlayerPrefs key unset.
        if (finished >= 0) PlayerPrefs.SetInt("CopyAllInitialFiles_IsFinish", finished);

        AssetBundleSubGameManager m = Launched();

        Assert.Equal(unpacks ? "level" : "old level", m.LoadAsset<TextAsset>(Packs.Level).text);
        Assert.Equal(unpacks ? shipped : installed, m.Version);
        Assert.False(File.Exists(Application.temporaryCachePath + "/AssetBundle/Game001/ResourcesManifest.cfg"));
        // Because the default is 1, an unset key also passes; the assertion only rules out a
        // stored 0 after launch.
        Assert.Equal(1, PlayerPrefs.GetInt("CopyAllInitialFiles_IsFinish", 1));
    }

    [Theory]
    [InlineData("AssetBundle", emErrorCode.LoadMainManifestFailed)]
    [InlineData("ResourcesManifest.cfg", emErrorCode.LoadResourcesManiFestFailed)]
    public void J07_A_pack_missing_a_manifest_fails_its_launch(string missing, emErrorCode error)
    {
        Packs.Game001(Common.INITIAL_PATH + "/Game001", 1);
        // Deleting the main bundle or ResourcesManifest.cfg from the shipped copy before the first
        // launch is expected to give the matching error code.
        File.Delete(Common.INITIAL_PATH + "/Game001/" + missing);

        AssetBundleSubGameManager m = Launched();

        Assert.True(m.IsFailed);
        Assert.False(m.IsReady);
        Assert.Equal(error, m.ErrorCode);
        Assert.Contains("Error: AssetBundleSubGameManager Launch Fail!", Logs);
        // After a failed launch, loading an asset gives null rather than throwing.
        Assert.Null(m.LoadAsset<TextAsset>(Packs.Level));
    }

    [Fact]
    public void J08_LoadAsset_finds_the_bundle_by_any_case_and_loads_it_after_its_dependencies()
    {
        Packs.Game001(Common.INITIAL_PATH + "/Game001", 1);
        AssetBundleSubGameManager m = Launched();

        // The mixed-case path finds the lower-case entry. LoadAssetAsync's asset is read at once,
        // so the request is expected to be complete when it returns.
        Assert.Equal("level", m.LoadAsset<TextAsset>("Assets/Game001/Text/Level.txt").text);
        Assert.Equal("shared", ((TextAsset)m.LoadAsset(typeof(TextAsset), Packs.Shared)).text);
        Assert.Equal("level", ((TextAsset)m.LoadAssetAsync<TextAsset>(Packs.Level).asset).text);
        Assert.Equal("cn", (ResourcesManager.LoadByRelativePath("Store/Chinese/productInfo.plist.txt") as TextAsset).text);
        Assert.NotNull(m.LoadSceneAsync("Game001_TestScene", LoadSceneMode.Single));
        Assert.Equal("Game001_TestScene", SceneManager.GetActiveScene().name);
        // Unlike asset paths, scene names are expected to match case exactly: the lower-case name
        // gives null.
        Assert.Null(m.LoadSceneAsync("game001_testscene", LoadSceneMode.Single));
    }

    [Fact]
    public void J08_LoadAsset_gives_null_for_unknown_or_null_names_and_without_a_dependency()
    {
        Packs.Game001(Common.INITIAL_PATH + "/Game001", 1);
        AssetBundleSubGameManager m = Launched();

        Assert.Null(m.LoadAsset<TextAsset>("assets/game001/text/none.txt"));
        Assert.Null(m.LoadAsset<TextAsset>(null));
        Assert.Contains(Logs, l => l.StartsWith("Error: AssetBundleSubGameManager.LoadAsset is failed!"));
        // level.ab has not been loaded yet in this test, so deleting common.ab makes the next load
        // fail on the missing dependency and log a warning.
        File.Delete(Installed + "/common.ab");
        Assert.Null(m.LoadAsset<TextAsset>(Packs.Level));
        Assert.Contains("Warning: level.ab's Dependencie AssetBundle can't find. Name is common.ab!", Logs);
    }

    [Fact]
    public void J09_The_pack_answers_what_it_holds()
    {
        Packs.Game001(Common.INITIAL_PATH + "/Game001", 1);
        AssetBundleSubGameManager m = Launched();

        // remote.ab is in the manifest but has no file, so it does not count as existing, and
        // neither do its assets.
        Assert.True(m.IsExist("level.ab"));
        Assert.False(m.IsExist("remote.ab"));
        Assert.False(m.IsExist(""));
        Assert.True(m.IsAssetExist(Packs.Level));
        Assert.True(m.IsAssetExist("Assets/Game001/Text/Level.txt"));
        Assert.False(m.IsAssetExist("assets/game001/text/remote.txt"));
        Assert.True(m.IsSceneExist("Game001_TestScene"));
        Assert.Equal(new[] { Packs.Level }, m.FindAllAssetNames("level.ab"));
        Assert.Equal(new[] { "common.ab" }, m.FindAllAssetBundleNameByAsset(Packs.Shared));
        Assert.Equal("scene.ab", m.FindAssetBundleNameByScene("Game001_TestScene"));
        Assert.Equal(new List<string> { "level.ab", "common.ab", "scene.ab" }, m.FindAllAssetBundleFilesNameByPackage("level1"));
        Assert.Null(m.FindAllAssetBundleFilesNameByPackage("level2"));
    }

    [Fact]
    public void J10_Unloading_a_bundle_destroys_what_was_loaded_from_it_and_unload_all_empties_every_set()
    {
        Packs.Game001(Common.INITIAL_PATH + "/Game001", 1);
        AssetBundleSubGameManager m = Launched();
        TextAsset level = m.LoadAsset<TextAsset>(Packs.Level);
        TextAsset shared = m.LoadAsset<TextAsset>(Packs.Shared);

        // Unloading an unknown bundle name is expected to be harmless.
        m.UnloadAssetBundle("none.ab", true);
        m.UnloadAssetBundle("level.ab", true);
        // The == comparison uses Unity's null check, which is true for a destroyed object. The
        // shared asset from common.ab survives even though level.ab depends on common.ab.
        Assert.True(level == null);
        Assert.False(shared == null);

        m.UnloadAllAssetBundle(true);
        Assert.True(shared == null);
        // After UnloadAllAssetBundle, a load reopens the bundles and works again.
        Assert.Equal("level", m.LoadAsset<TextAsset>(Packs.Level).text);
    }

    [Fact]
    public void J11_DownloadCache_saves_the_bundle_hashes_and_reads_them_back()
    {
        string file = Application.temporaryCachePath + "/DownloadCache.json";
        DownloadCache cache = new DownloadCache();
        cache.Data.AssetBundles.Add("level.ab", new DownloadCacheData.AssetBundle { AssetBundleName = "level.ab", Hash = "h1" });
        Assert.True(cache.Save(file));

        DownloadCache read = new DownloadCache();
        Assert.True(read.Load(file));
        Assert.True(read.HasData());
        Assert.True(read.IsExist("level.ab"));
        Assert.Equal("h1", read.GetHash("level.ab"));
        Assert.Null(read.GetHash("common.ab"));

        DownloadCache none = new DownloadCache();
        // A missing file makes Load return false and leaves the cache with no data.
        Assert.False(none.Load(file + ".missing"));
        Assert.False(none.HasData());
    }
}
