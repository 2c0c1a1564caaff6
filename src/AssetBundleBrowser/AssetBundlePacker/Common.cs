using System.Collections;
using System.IO;
using UnityEngine;

namespace AssetBundleBrowser.AssetBundlePacker
{
    public enum emErrorCode
    {
        None,
        LoadMainManifestFailed,
        LoadResourcesManiFestFailed,
    }

    /// <summary>
    /// Where the bundles and their config files sit. The main app's files sit at the root of
    /// INITIAL_PATH, each game pack's in a folder named after the pack, which is unpacked into PATH.
    /// </summary>
    public static class Common
    {
        public const string MAIN_MANIFEST_FILE_NAME = "AssetBundle";
        public const string RESOURCES_MANIFEST_FILE_NAME = "ResourcesManifest.cfg";
        public const string RESOURCES_PACKAGES_FILE_NAME = "ResourcesPackages.cfg";

        // The config files an unpack copies first.
        public static readonly string[] MAIN_CONFIG_NAME_ARRAY = new string[] { MAIN_MANIFEST_FILE_NAME, RESOURCES_MANIFEST_FILE_NAME, RESOURCES_PACKAGES_FILE_NAME };

        public static string PATH { get { return Application.persistentDataPath + "/AssetBundle"; } }
        public static string INITIAL_PATH { get { return Application.streamingAssetsPath + "/AssetBundle"; } }
        private static string CACHE_PATH { get { return Application.temporaryCachePath + "/AssetBundle"; } }

        public static string GetFileFullNameBySubGame(string name, string game_pack_name)
        {
            return PATH + "/" + game_pack_name + "/" + name;
        }

        public static string GetInitialFileFullNameBySubGame(string name, string game_pack_name)
        {
            return INITIAL_PATH + "/" + game_pack_name + "/" + name;
        }

        public static string GetCacheFileFullNameBySubGame(string name, string game_pack_name)
        {
            return CACHE_PATH + "/" + game_pack_name + "/" + name;
        }

        /// <summary>
        /// A missing source copies nothing.
        /// </summary>
        public static IEnumerator StartCopyFile(string src, string dest)
        {
            if (File.Exists(src))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(src, dest, true);
            }
            yield break;
        }

        public static IEnumerator StartCopyInitialFileBySubGame(string name, string game_pack_name)
        {
            return StartCopyFile(GetInitialFileFullNameBySubGame(name, game_pack_name), GetFileFullNameBySubGame(name, game_pack_name));
        }

        /// <summary>
        /// Null when the file is missing or unreadable.
        /// </summary>
        public static ResourcesManifest LoadResourcesManifestByPath(string file)
        {
            ResourcesManifest manifest = new ResourcesManifest();
            return SimpleJsonReader.ReadFromFile(ref manifest.Data, file) ? manifest : null;
        }

        public static ResourcesManifest LoadResourcesManifestBySubGame(string game_pack_name)
        {
            return LoadResourcesManifestByPath(GetFileFullNameBySubGame(RESOURCES_MANIFEST_FILE_NAME, game_pack_name));
        }

        public static ResourcesPackages LoadResourcesPackagesBySubGame(string game_pack_name)
        {
            ResourcesPackages packages = new ResourcesPackages();
            return SimpleJsonReader.ReadFromFile(ref packages.Data, GetFileFullNameBySubGame(RESOURCES_PACKAGES_FILE_NAME, game_pack_name)) ? packages : null;
        }

        /// <summary>
        /// Reads the AssetBundleManifest out of the main manifest bundle and unloads the bundle;
        /// null when the file is missing or holds no manifest.
        /// </summary>
        public static AssetBundleManifest LoadMainManifestByPath(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            AssetBundle assetbundle = AssetBundle.LoadFromFile(file);
            if (assetbundle == null)
            {
                return null;
            }
            AssetBundleManifest manifest = assetbundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            assetbundle.Unload(false);
            return manifest;
        }

        public static AssetBundleManifest LoadMainManifestBySubGame(string game_pack_name)
        {
            return LoadMainManifestByPath(GetFileFullNameBySubGame(MAIN_MANIFEST_FILE_NAME, game_pack_name));
        }
    }
}
