using System;

namespace AssetBundleBrowser.AssetBundlePacker
{
    /// <summary>
    /// Loads by project asset path ("Assets/..." with its extension) through the load pattern
    /// GameLaunch sets. The main app's assets sit under "Assets/", a game's under
    /// "Assets/" + GAME_FOLDER + "/". A missing asset gives null.
    /// </summary>
    public static class ResourcesManager
    {
        public static ILoadPattern LoadPattern { get; set; }

        public static string GAME_FOLDER { get; private set; }

        public static void SetGameFolderName(string game_folder)
        {
            GAME_FOLDER = game_folder;
        }

        public static UnityEngine.Object LoadMainAppResource(Type type, string path)
        {
            return LoadPattern.LoadMainApp(type, "Assets/" + path);
        }

        public static UnityEngine.Object LoadMainAppResource(string path)
        {
            return LoadMainAppResource(typeof(UnityEngine.Object), path);
        }

        public static UnityEngine.Object LoadByRelativePath(Type type, string relative_path)
        {
            return LoadPattern.Load(type, "Assets/" + GAME_FOLDER + "/" + relative_path);
        }

        public static UnityEngine.Object LoadByRelativePath(string relative_path)
        {
            return LoadByRelativePath(typeof(UnityEngine.Object), relative_path);
        }

        /// <summary>
        /// A game's asset by its full project path.
        /// </summary>
        public static T Load<T>(string asset) where T : UnityEngine.Object
        {
            return LoadPattern.Load(typeof(T), asset) as T;
        }
    }

    public static class SceneResourcesManager
    {
        public static ILoadPattern LoadPattern { get; set; }
    }
}
