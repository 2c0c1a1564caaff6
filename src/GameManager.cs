/*
 * A singleton that starts and quits sub-games. StartGame runs a fixed sequence in a coroutine: set
 * the game folder, relaunch and wait for the sub-game's bundles, sync the purchase product list,
 * restart Lua, wait one frame and raise onStartGameCallback. It also holds the summary and local
 * state records that the lookup methods and GameStateInfo read.
 */
using AssetBundleBrowser;
using AssetBundleBrowser.AssetBundlePacker;
using TORVILOR;
using MainApp;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoSingleton<GameManager>
{
    public delegate void OnStartGameCallback();
    public event OnStartGameCallback onStartGameCallback;

    public SummaryModel SummaryInfo;
    public LocalGameStateInfo localGameStateInfo;

    public void StartGame(string gameName)
    {
        StartCoroutine(StartGameAsync(gameName));
    }

    private IEnumerator StartGameAsync(string gameName)
    {
        ResourcesManager.SetGameFolderName(gameName);
        yield return AssetBundleSubGameManager.Instance.Relaunch(gameName);
        yield return new WaitUntil(AssetBundleSubGameManager.Instance.WaitForLaunch);
        yield return SyncIapData();
        yield return XLuaManager.Instance.RestartGame();
        yield return null;

        if (onStartGameCallback != null)
        {
            onStartGameCallback();
        }
    }

    private IEnumerator SyncIapData()
    {
        SystemLanguage language = TORVILOR.SettingReader.ScriptableObject.Language;
        string oldIapFile;
        if (language == SystemLanguage.Chinese || language == SystemLanguage.ChineseSimplified || language == SystemLanguage.ChineseTraditional)
        {
            oldIapFile = Common.PATH + "/" + ResourcesManager.GAME_FOLDER + "/Store/Chinese/productInfo.plist";
        }
        else
        {
            oldIapFile = Common.PATH + "/" + ResourcesManager.GAME_FOLDER + "/Store/English/productInfo.plist";
        }
        // The channel check runs after the language choice and overrides it, so a Chinese-language
        // device on that channel still gets the channel's own product list.
        if (WJUtils.GetChannelName() == "HUAWEI")
        {
            oldIapFile = Common.PATH + "/" + ResourcesManager.GAME_FOLDER + "/Store/HUAWEI/productInfo.plist";
        }
        WJUtils.SyncIapPlist(oldIapFile);
        yield return null;
    }

    public void QuitGame()
    {
        // The scene switch is requested through Lua before the sub-game root is destroyed and its
        // bundles are unloaded.
        XLuaManagerMain.Instance.SafeDoString("LoadingSceneBase:GotoScene(\"MainApp_MainScene\",\"MainApp_LoadingScene\",1)");
        var subGameRoot = GameObject.Find("_LBLibrarySubGameUnity_");
        if (subGameRoot)
        {
            GameObject.Destroy(subGameRoot);
        }

        AssetBundleSubGameManager.Instance.UnloadAllAssetBundle(false);
    }

    public MainApp.GameStateInfo GetGameStateInfo(string gameName)
    {
        // Returns null for an unknown game name; GetAppResInfo below has no such fallback and
        // relies on the indexer of gameconfig.
        if (localGameStateInfo.mLocalGameStateInfo.TryGetValue(gameName, out MainApp.GameStateInfo gameStateInfo))
        {
            return gameStateInfo;
        }

        return null;
    }

    public MainApp.AppResInfo GetAppResInfo(string gameName)
    {
        return SummaryInfo.gameconfig[gameName];
    }
}
