using System;
using System.IO;
using UnityEngine;

namespace AssetBundleBrowser.AssetBundlePacker
{
    /// <summary>
    /// How assets are found: the project's files in the editor, or the bundles. Assets are named
    /// by their project path ("Assets/...", with the extension).
    /// </summary>
    public interface ILoadPattern
    {
        // an asset of the current game pack
        UnityEngine.Object Load(Type type, string asset);
        // an asset of the main app
        UnityEngine.Object LoadMainApp(Type type, string asset);
    }

    /// <summary>
    /// The editor's: the project's asset files themselves, with no bundles. "Assets/X/Y.ext" is
    /// read from Resources as "X/Y".
    /// </summary>
    public class DefaultLoadPattern : ILoadPattern
    {
        public UnityEngine.Object Load(Type type, string asset)
        {
            return Resources.Load(Path.ChangeExtension(asset.Substring("Assets/".Length), null), type);
        }

        public UnityEngine.Object LoadMainApp(Type type, string asset)
        {
            return Load(type, asset);
        }
    }

    public class AssetBundleLoadPattern : ILoadPattern
    {
        public UnityEngine.Object Load(Type type, string asset)
        {
            return AssetBundleSubGameManager.Instance.LoadAsset(type, asset);
        }

        public UnityEngine.Object LoadMainApp(Type type, string asset)
        {
            return AssetBundleManager.Instance.LoadAsset(type, asset);
        }
    }
}
