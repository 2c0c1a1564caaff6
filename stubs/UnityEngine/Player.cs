// The stand-in's own API, playing the device and the editor's Play button for example/ and
// tests/ (not a Unity type): reset the engine, run frames, set the folders and flags.
// The screen size is set through Screen.SetResolution.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Player
    {
        static readonly string s_TempRoot = Path.Combine(Path.GetTempPath(), "standin-" + Environment.ProcessId);

        // Raised at the end of Reset: the libraries' stand-ins clear their statics here.
        public static event Action OnReset;

        // The URLs Application.OpenURL was asked to open, in order.
        public static IList<string> OpenedURLs { get { return Application.s_OpenedURLs; } }

        // The app quits and starts afresh: every object is destroyed (OnDisable/OnDestroy run),
        // PlayerPrefs are saved and forgotten, time, screen (1363x768), flags (device, Android,
        // debug build) and log listeners are reset, and the folders are fresh empty ones.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_All.ToArray())
                if (!go.m_Destroyed && (object)go.transform.m_Parent == null) go.DestroyNow();
            GameObject.s_All.Clear();
            MonoBehaviour.ClearAll();
            Object.ClearPending();
            PlayerPrefs.Unload();
            Application.ClearLogHandlers();
            Application.s_OpenedURLs.Clear();
            Application.s_IsEditor = false;
            Application.s_Platform = RuntimePlatform.Android;
            Debug.s_IsDebugBuild = true;
            Time.Reset();
            Screen.SetResolution(1363, 768);
            Random.s_Random = new System.Random();
            Input.Clear();
            Animation.s_All.Clear();
            RenderTexture.active = null;
            Shader.s_Loaded.Clear();
            Resources.Clear();
            AssetBundle.Clear();
            SceneManagement.SceneManager.s_ActiveScene = "";
            if (Directory.Exists(s_TempRoot)) Directory.Delete(s_TempRoot, true);
            string data = Path.Combine(s_TempRoot, "Data");
            SetFolders(data, Path.Combine(data, "StreamingAssets"), Path.Combine(s_TempRoot, "Persistent"), Path.Combine(s_TempRoot, "Cache"));
            Action reset = OnReset;
            if (reset != null) reset();
        }

        // One frame: Start for new components, the FixedUpdate steps the elapsed time holds,
        // Update, Invoke, coroutines, animations, LateUpdate, end-of-frame coroutines, then due destroys.
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.s_FrameCount++;
            Time.s_UnscaledDeltaTime = deltaTime;
            Time.s_DeltaTime = deltaTime * Time.timeScale;
            Time.s_UnscaledTime += deltaTime;
            Time.s_Time += Time.s_DeltaTime;
            Input.NextFrame();
            MonoBehaviour.RunStarts();
            while (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time + 1e-6)
            {
                Time.s_FixedTime += Time.fixedDeltaTime;
                Time.s_InFixedStep = true;
                try
                {
                    MonoBehaviour.Broadcast("FixedUpdate");
                }
                finally
                {
                    Time.s_InFixedStep = false;
                }
            }
            MonoBehaviour.RunStarts();
            MonoBehaviour.Broadcast("Update");
            MonoBehaviour.RunInvokes();
            Coroutine.Tick(false);
            Animation.Tick();
            MonoBehaviour.Broadcast("LateUpdate");
            Coroutine.Tick(true);
            Object.DestroyDue();
        }

        public static void Frames(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++) Frame(deltaTime);
        }

        // Runs frames until done() holds (checked before each frame); false if maxFrames pass first.
        public static bool RunUntil(Func<bool> done, int maxFrames, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Frame(deltaTime);
            }
            return done();
        }

        public static void SetFolders(string dataPath, string streamingAssetsPath, string persistentDataPath, string temporaryCachePath)
        {
            PlayerPrefs.Unload();
            foreach (string dir in new[] { dataPath, streamingAssetsPath, persistentDataPath, temporaryCachePath })
                Directory.CreateDirectory(dir);
            Application.s_DataPath = dataPath;
            Application.s_StreamingAssetsPath = streamingAssetsPath;
            Application.s_PersistentDataPath = persistentDataPath;
            Application.s_TemporaryCachePath = temporaryCachePath;
        }

        public static void SetEditor(bool editor) { Application.s_IsEditor = editor; }

        public static void SetDebugBuild(bool debugBuild) { Debug.s_IsDebugBuild = debugBuild; }

        public static void SetPlatform(RuntimePlatform platform) { Application.s_Platform = platform; }

        // ---- Input: touches and mouse fed to UnityEngine.Input (touches and button changes show from the next frame) ----

        // A finger goes down: Began on the next frame, then Moved/Stationary until it ends.
        public static void BeginTouch(int fingerId, Vector2 screenPos) { Input.BeginTouch(fingerId, screenPos); }

        public static void MoveTouch(int fingerId, Vector2 screenPos) { Input.MoveTouch(fingerId, screenPos); }

        // The finger lifts: Ended on the next frame (after its Began frame), then it is gone.
        public static void EndTouch(int fingerId) { Input.EndTouch(fingerId); }

        public static void SetMousePosition(Vector2 screenPos) { Input.SetMousePosition(screenPos); }

        // GetMouseButtonDown/Up hold for the next frame only.
        public static void SetMouseButton(int button, bool down) { Input.SetMouseButton(button, down); }
    }
}
