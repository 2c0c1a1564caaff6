using System;
using System.IO;
using System.Runtime.CompilerServices;
using AssetBundleBrowser.AssetBundlePacker;
using MainApp;
using UnityEngine;

// The host's part: plays Unity's role as the editor's Play button would. The project's files
// are example/Assets (Application.dataPath); what a run writes goes to example/run/.
public static class Program
{
    public static int Main(string[] args)
    {
        string here = Here();
        string run = Path.Combine(here, "run");
        Player.Reset();
        Player.SetFolders(Path.Combine(here, "Assets"), Path.Combine(here, "Assets", "StreamingAssets"),
                          Path.Combine(run, "Persistent"), Path.Combine(run, "Cache"));
        Player.SetEditor(true);
        Player.SetPlatform(RuntimePlatform.LinuxEditor);

        // The first scene: its camera and the object that starts the game.
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        new GameObject("GameLaunch").AddComponent<GameLaunch>();

        bool stands = Player.RunUntil(() => GameObject.Find("GameLaunch(Clone)") != null, 600);
        if (!stands)
        {
            Console.WriteLine("example: the launch prefab did not stand after " + Time.frameCount + " frames");
            return 1;
        }
        Console.WriteLine("example: the launch prefab stands (GameLaunch(Clone)) after " + Time.frameCount + " frames, loaded by "
                          + ResourcesManager.LoadPattern.GetType().Name);

        // The prefab's Lua starts the main app: the local record, the summary, the banners.
        if (!Player.RunUntil(() => SummaryModel.isLoadFinish, 1200))
        {
            Console.WriteLine("example: the main app's summary did not finish loading after " + Time.frameCount + " frames");
            return 1;
        }
        SummaryModel summary = GameManager.Instance.SummaryInfo;
        Console.WriteLine("example: the main app's summary " + (summary == null ? "did not come" : "came (appver " + summary.appver + ")")
                          + " after " + Time.frameCount + " frames; the local record's games: ["
                          + string.Join(", ", GameManager.Instance.localGameStateInfo.GetGameList()) + "]");
        return 0;
    }

    static string Here([CallerFilePath] string file = "")
    {
        return Path.GetDirectoryName(file);
    }
}
