// Stands in for Unity's Application (folders, platform, flags, OpenURL, log callback), Debug,
// Time, Screen and the engine enums SystemLanguage, RuntimePlatform, LogType and
// SendMessageOptions. Player.cs sets their values.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static string s_DataPath, s_StreamingAssetsPath, s_PersistentDataPath, s_TemporaryCachePath;
        internal static RuntimePlatform s_Platform = RuntimePlatform.Android;
        internal static bool s_IsEditor;
        internal static readonly List<string> s_OpenedURLs = new List<string>();

        public static string dataPath { get { return s_DataPath; } }
        public static string streamingAssetsPath { get { return s_StreamingAssetsPath; } }
        public static string persistentDataPath { get { return s_PersistentDataPath; } }
        public static string temporaryCachePath { get { return s_TemporaryCachePath; } }
        public static RuntimePlatform platform { get { return s_Platform; } }
        public static bool isEditor { get { return s_IsEditor; } }
        public static bool isPlaying { get { return true; } }

        public static void OpenURL(string url) { s_OpenedURLs.Add(url); }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            LogCallback handlers = logMessageReceived;
            if (handlers == null) return;
            try
            {
                handlers(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Exception in logMessageReceived: " + e);
            }
        }

        internal static void ClearLogHandlers() { logMessageReceived = null; }
    }

    public static class Debug
    {
        internal static bool s_IsDebugBuild = true;

        public static bool isDebugBuild { get { return s_IsDebugBuild; } }

        public static void Log(object message) { Write(message, LogType.Log); }
        public static void LogWarning(object message) { Write(message, LogType.Warning); }
        public static void LogError(object message) { Write(message, LogType.Error); }

        public static void LogException(Exception exception)
        {
            Emit(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }

        static void Write(object message, LogType type)
        {
            Emit(message == null ? "Null" : message.ToString(), new StackTrace(2, false).ToString(), type);
        }

        static void Emit(string text, string stackTrace, LogType type)
        {
            if (type == LogType.Log)
                Console.WriteLine(text);
            else
                Console.Error.WriteLine(type + ": " + text);
            Application.Log(text, stackTrace, type);
        }
    }

    public static class Time
    {
        internal static double s_Time, s_UnscaledTime, s_FixedTime;
        internal static float s_DeltaTime, s_UnscaledDeltaTime;
        internal static int s_FrameCount;
        internal static bool s_InFixedStep;
        static float s_TimeScale = 1f, s_FixedDeltaTime = 0.02f;

        // Inside FixedUpdate Unity reports the fixed step and the fixed clock.
        public static float deltaTime { get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; } }
        public static float time { get { return (float)(s_InFixedStep ? s_FixedTime : s_Time); } }
        public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
        public static float unscaledTime { get { return (float)s_UnscaledTime; } }
        public static int frameCount { get { return s_FrameCount; } }
        public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = Math.Max(0f, value); } }
        public static float fixedDeltaTime { get { return s_FixedDeltaTime; } set { s_FixedDeltaTime = Math.Max(0.0001f, value); } }

        internal static void Reset()
        {
            s_Time = s_UnscaledTime = s_FixedTime = 0.0;
            s_DeltaTime = s_UnscaledDeltaTime = 0f;
            s_FrameCount = 0;
            s_InFixedStep = false;
            s_TimeScale = 1f;
            s_FixedDeltaTime = 0.02f;
        }
    }

    public static class Screen
    {
        internal static int s_Width = 1363, s_Height = 768;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }

        // 0, as Unity reports when the display's density is unknown.
        public static float dpi { get { return 0f; } }

        public static void SetResolution(int width, int height, bool fullscreen = true)
        {
            s_Width = width;
            s_Height = height;
        }
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6,
        Czech = 7, Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13,
        French = 14, German = 15, Greek = 16, Hebrew = 17, Hungarian = 18, Icelandic = 19,
        Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25,
        Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31,
        Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37,
        Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }
}
