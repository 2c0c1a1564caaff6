using System.Collections.Generic;

namespace AssetBundleBrowser.AssetBundlePacker
{
    /// <summary>
    /// The contents of ResourcesManifest.cfg: the pack's version and, for each bundle, the assets
    /// (lower-case full asset paths) and scenes (level names) it holds.
    /// </summary>
    public class ResourcesManifestData
    {
        public uint Version;
        public Dictionary<string, AssetBundle> AssetBundles = new Dictionary<string, AssetBundle>();

        public class AssetBundle
        {
            public string AssetBundleName;
            public bool IsNative;     // shipped in the app and unpacked; the others are downloaded
            public bool IsPermanent;  // stays loaded until everything is unloaded
            public List<string> Assets = new List<string>();
            public List<string> Scenes = new List<string>();
        }
    }

    public class ResourcesManifest
    {
        public ResourcesManifestData Data = new ResourcesManifestData();

        /// <summary>
        /// Every bundle holding the asset, in the file's order; null when none does.
        /// </summary>
        public string[] GetAllAssetBundleName(string asset)
        {
            List<string> result = new List<string>();
            foreach (ResourcesManifestData.AssetBundle ab in Data.AssetBundles.Values)
            {
                if (ab.Assets.Contains(asset))
                {
                    result.Add(ab.AssetBundleName);
                }
            }
            return result.Count > 0 ? result.ToArray() : null;
        }

        public string GetAssetBundleNameBySceneLevelName(string scene_name)
        {
            foreach (ResourcesManifestData.AssetBundle ab in Data.AssetBundles.Values)
            {
                if (ab.Scenes.Contains(scene_name))
                {
                    return ab.AssetBundleName;
                }
            }
            return null;
        }

        public bool IsPermanent(string assetbundlename)
        {
            ResourcesManifestData.AssetBundle ab;
            return Data.AssetBundles.TryGetValue(assetbundlename, out ab) && ab.IsPermanent;
        }
    }
}
