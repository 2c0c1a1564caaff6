using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test class derives from this: each test starts on a freshly reset engine stand-in
// (no objects, time 0, screen 1363x768, empty temporary folders) and sees what is logged.
public abstract class StandInTest
{
    // Each log entry as "Type: message", e.g. "Error: No Instance".
    protected readonly List<string> Logs = new List<string>();

    protected StandInTest()
    {
        Player.Reset();
        Application.logMessageReceived += (condition, stackTrace, type) => Logs.Add(type + ": " + condition);
    }

    // The example's project folder (example/Assets) as Application.dataPath: the shipped assets.
    protected static void ShippedAssets([CallerFilePath] string file = "")
    {
        Player.SetFolders(Path.Combine(Path.GetDirectoryName(file), "..", "example", "Assets"), Application.streamingAssetsPath,
                          Application.persistentDataPath, Application.temporaryCachePath);
    }

    // "UI Root" (768 design pixels high, so one unit is one screen pixel at 1363x768) with the main
    // camera carrying UICamera, as NGUI sets up a 2D UI: orthographic size 1, clip planes on both
    // sides of the widgets.
    protected static GameObject UiRoot()
    {
        GameObject root = new GameObject("UI Root");
        root.AddComponent<UIRoot>();
        GameObject camGo = new GameObject("Camera");
        camGo.tag = "MainCamera";
        camGo.transform.SetParent(root.transform, false);
        Camera cam = camGo.AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 1f;
        cam.nearClipPlane = -10f;
        cam.farClipPlane = 10f;
        camGo.AddComponent<UICamera>();
        return root;
    }

    // The screen point over a point of the UI in design pixels from the screen's centre.
    protected static Vector2 UiPoint(float x, float y)
    {
        return new Vector2(Screen.width / 2f + x, Screen.height / 2f + y);
    }
}
