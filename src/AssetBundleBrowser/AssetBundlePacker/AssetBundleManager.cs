/*
 * Loads the main app's assets out of the asset bundles at the root of the StreamingAssets bundle
 * folder. Awake reads the main manifest, which gives each bundle's dependencies, and then the
 * resources manifest, which gives the bundles holding each asset. A failure at either step sets
 * ErrorCode and leaves IsReady false. LoadAsset looks up an asset's bundles, opens each bundle's
 * dependencies before the bundle itself, and caches every opened bundle in assetbundles_ until
 * OnDestroy unloads them. Callers poll WaitForLaunch before loading, because LoadAsset gives null
 * until the launch has succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace AssetBundleBrowser.AssetBundlePacker
{
    /// <summary>
    /// The main app's bundles, read from the root of Common.INITIAL_PATH; game packs have
    /// AssetBundleSubGameManager. Nothing else launches it: it launches itself when first reached.
    /// With the editor's DefaultLoadPattern there are no bundles to read and it is ready at once.
    /// </summary>
    public class AssetBundleManager : MonoSingleton<AssetBundleManager>
    {
        /// <summary>
        /// Set only at the end of a successful Awake, so after a failed launch it stays false and
        /// every LoadAsset call returns null.
        /// </summary>
        public bool IsReady { get; private set; }
        public bool IsFailed { get { return ErrorCode != emErrorCode.None; } }
        public emErrorCode ErrorCode { get; private set; }
        public AssetBundleManifest MainManifest { get; private set; }
        public ResourcesManifest ResourcesManifest { get; private set; }

        /// <summary>
        /// Bundles opened so far, keyed by bundle name; dependency loads and direct loads share it,
        /// so a bundle needed by several others is opened only once.
        /// </summary>
        private Dictionary<string, AssetBundle> assetbundles_ = new Dictionary<string, AssetBundle>();

        private void Awake()
        {
            // In the editor's pattern both manifests stay null; that pattern's LoadMainApp reads
            // from Resources and does not come here.
            if (!(ResourcesManager.LoadPattern is DefaultLoadPattern))
            {
                MainManifest = Common.LoadMainManifestByPath(Common.INITIAL_PATH + "/" + Common.MAIN_MANIFEST_FILE_NAME);
                // The resources manifest is read only after the main manifest has loaded, so
                // ErrorCode records the first step that failed.
                if (MainManifest == null)
                {
                    Error(emErrorCode.LoadMainManifestFailed, "Can't load MainManifest file!");
                    return;
                }
                ResourcesManifest = Common.LoadResourcesManifestByPath(Common.INITIAL_PATH + "/" + Common.RESOURCES_MANIFEST_FILE_NAME);
                if (ResourcesManifest == null)
                {
                    Error(emErrorCode.LoadResourcesManiFestFailed, "Can't load ResourcesInfo file!");
                    return;
                }
            }
            IsReady = true;
            Debug.Log("AssetBundleManager launch finish");
        }

        // True once the launch has ended, either way.
        public bool WaitForLaunch()
        {
            return IsReady || IsFailed;
        }

        public UnityEngine.Object LoadAsset(Type type, string asset)
        {
            try
            {
                if (!IsReady)
                {
                    return null;
                }
                // The manifest lists lower-case paths, so "Assets/UI/Logo.png" is looked up as
                // "assets/ui/logo.png".
                asset = asset.ToLower();
                string[] assetbundlename = ResourcesManifest.GetAllAssetBundleName(asset);
                if (assetbundlename != null)
                {
                    // Bundles are tried in manifest order; if the asset is listed in bundles a and
                    // b and a lacks a dependency file, b is tried next.
                    for (int i = 0; i < assetbundlename.Length; ++i)
                    {
                        AssetBundle assetbundle = LoadAssetBundleAndDependencies(assetbundlename[i]);
                        if (assetbundle != null)
                        {
                            // The first bundle that opens decides the result, even when its
                            // LoadAsset gives null; later bundles are not tried.
                            return assetbundle.LoadAsset(asset, type);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during lookup or load is logged and reported as null, the same as
                // a missing asset.
                Debug.LogError("AssetBundleManager.LoadAsset is falid!\n" + e.Message);
            }
            return null;
        }

        private AssetBundle LoadAssetBundleAndDependencies(string assetbundlename)
        {
            // Dependencies are opened before the bundle so that its references resolve. If one is
            // missing, the method gives null, and the dependencies opened before it stay cached.
            string[] dependencies = MainManifest.GetAllDependencies(assetbundlename);
            for (int i = 0; i < dependencies.Length; ++i)
            {
                if (LoadAssetBundle(dependencies[i]) == null)
                {
                    Debug.LogWarning(assetbundlename + "'s Dependencie AssetBundle can't find. Name is " + dependencies[i] + "!");
                    return null;
                }
            }
            return LoadAssetBundle(assetbundlename);
        }

        // The main app's bundles stay loaded.
        private AssetBundle LoadAssetBundle(string assetbundlename)
        {
            AssetBundle assetbundle;
            if (!assetbundles_.TryGetValue(assetbundlename, out assetbundle))
            {
                string path = Common.INITIAL_PATH + "/" + assetbundlename;
                // A missing file is not cached, so a later call checks the disk again.
                if (!File.Exists(path))
                {
                    return null;
                }
                assetbundle = AssetBundle.LoadFromFile(path);
                assetbundles_.Add(assetbundlename, assetbundle);
            }
            return assetbundle;
        }

        private void Error(emErrorCode ec, string message)
        {
            // A non-None code makes IsFailed true, which also makes WaitForLaunch return true.
            ErrorCode = ec;
            Debug.LogWarning(new StringBuilder("[AssetBundleError] - ").Append(ec.ToString()).Append("\n").Append(message).ToString());
            Debug.LogError("AssetBundleManager Launch Fail!");
        }

        private void OnDestroy()
        {
            foreach (AssetBundle assetbundle in assetbundles_.Values)
            {
                // Unload(false) frees the bundle data but leaves assets already loaded from it
                // alive.
                assetbundle.Unload(false);
            }
            assetbundles_.Clear();
        }
    }
}
