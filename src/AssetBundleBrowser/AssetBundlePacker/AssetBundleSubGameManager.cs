/*
 * Loads Unity asset bundles, assets and scenes for one sub-game pack, and keeps a small
 * JSON-backed record of bundle names and hashes. Launch resets state and starts the Preprocess
 * coroutine, which unpacks bundled files when needed and loads the manifests; IsReady turns true
 * only after that, and every load call returns null before it. A load looks up an asset's bundle
 * names in ResourcesManifest and loads each bundle's dependencies before the bundle itself. Loaded
 * bundles are kept in three name-keyed dictionaries and searched in permanent, cache, temporary
 * order. They stay loaded until an Unload method or ShutDown releases them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;


using UnityEngine;
using UnityEngine.SceneManagement;


using TORVILOR;
using UnityEngine.Networking;

namespace AssetBundleBrowser.AssetBundlePacker
{
    /// <summary>
    /// Per-pack bundle manager; it runs its startup and delayed-unload work as coroutines on this
    /// component.
    /// </summary>
    public class AssetBundleSubGameManager : MonoSingleton<AssetBundleSubGameManager>
    {
        /// <summary>
        /// Copied from ResourcesManifest.Data.Version at the end of a successful launch.
        /// </summary>
        public uint Version;
        /// <summary>
        /// Set by Launch and used as the folder segment in every bundle and config path, so
        /// changing it by hand redirects later file loads.
        /// </summary>
        public string GamePackName;
        /// <summary>
        /// Bundles that ResourcesManifest.IsPermanent marks when they are first loaded; the
        /// dictionaries stay null until Launch creates them.
        /// </summary>
        private Dictionary<string, AssetBundle> assetbundle_permanent_;
        /// <summary>
        /// Filled only by SaveAssetBundleToCache, which moves every temporary bundle here; searched
        /// second on lookup.
        /// </summary>
        private Dictionary<string, AssetBundle> assetbundle_cache_;
        /// <summary>
        /// Bundles not marked permanent are registered here on first load and reused until they are
        /// unloaded or moved to the cache.
        /// </summary>
        private Dictionary<string, AssetBundle> assetbundle_temporary_;



        /// <summary>
        /// Set true only by PreprocessFinished when no error was recorded; Launch sets it back to
        /// false before each start.
        /// </summary>
        public bool IsReady { get; private set; }
        /// <summary>
        /// Derived from ErrorCode, so Error is the only thing that flips it and Launch clears it.
        /// </summary>
        public bool IsFailed { get { return ErrorCode != emErrorCode.None; } }
        public emErrorCode ErrorCode { get; private set; }
        public AssetBundleManifest MainManifest { get; private set; } //unity打包生产的文件，用于记录AssetBudnle的依赖关系
        /// <summary>
        /// Supplies the asset-to-bundle and scene-to-bundle lookups and the permanent flag; a
        /// launch fails without it.
        /// </summary>
        public ResourcesManifest ResourcesManifest { get; private set; } //来自Editor打包生成的文件,用于记录AssetBundle里包含了哪些Asset
        /// <summary>
        /// May be null after launch, in which case package lookups return null.
        /// </summary>
        public ResourcesPackages ResourcesPackages { get; private set; }//Editor的资源包，暂时无实际用途
        
        /// <summary>
        /// Three outcomes: not ready (never launched, still launching, or failed) starts a fresh
        /// launch; ready with a different pack shuts the current pack down first; ready with the
        /// same pack returns false and changes nothing. Example: ready on "A", Relaunch("B")
        /// unloads every bundle with their objects, then launches "B".
        /// </summary>
        public bool Relaunch(string gamePackName)
        {
            if (!IsReady)
            {
                Launch(gamePackName);
                return true;
            }

            // Reached only when ready; a successful launch leaves ErrorCode at None, so the failed
            // check passes here.
            if(IsReady&&GamePackName!= gamePackName && !IsFailed)
            {
                ShutDown();
                Launch(gamePackName);
                return true;
            }

            return false;
        }

        //当前是否可以使用
        public bool WaitForLaunch()
        {
			// True once preprocessing has ended either way, so a poller must then check IsFailed
			// to tell success from failure.
			if (IsReady || IsFailed) {
				return true;
			} else {
				return false;
			}
        }


        /// <summary>
        /// Returns null when not ready, when no bundle lists the asset, or when any exception is
        /// thrown; exceptions are logged, not rethrown.
        /// </summary>
        public T LoadAsset<T>(string asset, bool unload_assetbundle = true, bool unload_all_loaded_objects = false) where T : UnityEngine.Object
        {
            
            try
            {
                if (!IsReady)
                {
                    return null;
                }

                // Names are matched in lower case against the manifest and the bundle; a null name
                // throws here and ends in the catch.
                asset = asset.ToLower();
            

                T t = null;
               
                // An asset can be listed in several bundles; they are tried in manifest order.
                string[] assetbundlename = FindAllAssetBundleNameByAsset(asset);
               
                if (assetbundlename != null)
                {
                    for (int i = 0; i < assetbundlename.Length; ++i)
                    {
                        
                        // Dependencies are loaded and registered before the bundle so its
                        // references resolve.
                        AssetBundle assetbundle = LoadAssetBundleAndDependencies(assetbundlename[i]);
                        if (assetbundle != null)
                        {
                            t=assetbundle.LoadAsset<T>(asset);
                          
                            // Stops at the first bundle that loads with all its dependencies, even
                            // if that bundle returned no asset of type T.
                            break;
                        }
                    }

                    
                    // DisposeAssetBundleTemporary has an empty body, so the bundles loaded above
                    // stay registered and later loads reuse them.
                    DisposeAssetBundleTemporary(unload_assetbundle, unload_all_loaded_objects);
                }
                
                return t;
            }
            catch (Exception e)
            {
                Debug.LogError("AssetBundleSubGameManager.LoadAsset is failed!\n" + e.Message);
            }
            return null;
        }



        /// <summary>
        /// Same lookup and first-loadable-bundle rule as the generic overload, with the type passed
        /// at run time.
        /// </summary>
        public UnityEngine.Object LoadAsset(Type type, string asset, bool unload_assetbundle = true, bool unload_all_loaded_objects = false)
        {
            try
            {
                if (!IsReady)
                {
                    return null;
                }

                asset = asset.ToLower();

                UnityEngine.Object obj = null;
                string[] assetbundlename = FindAllAssetBundleNameByAsset(asset);
                if (assetbundlename != null)
                {
                    for (int i = 0; i < assetbundlename.Length; ++i)
                    {
                        AssetBundle assetbundle = LoadAssetBundleAndDependencies(assetbundlename[i]);
                        if (assetbundle != null)
                        {
                            obj = assetbundle.LoadAsset(asset, type);
                            break;
                        }
                    }

                    DisposeAssetBundleTemporary(unload_assetbundle, unload_all_loaded_objects);
                }
                return obj;
            }
            catch (Exception e)
            {
                Debug.LogError("AssetBundleSubGameManager.LoadAsset is falid!\n" + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns Unity's pending request instead of the asset; null means not ready, no listed
        /// bundle loaded, or an exception.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync<T>(string asset, bool unload_assetbundle = true, bool unload_all_loaded_objects = false) where T : UnityEngine.Object
        {
            
            try
            {
                if (!IsReady)
                {
                    return null;
                }

                asset = asset.ToLower();
                AssetBundleRequest request = null;
              
                string[] assetbundlename = FindAllAssetBundleNameByAsset(asset);
                if (assetbundlename != null)
                {
                  
                    for (int i = 0; i < assetbundlename.Length; ++i)
                    {
                        
                        AssetBundle assetbundle = LoadAssetBundleAndDependencies(assetbundlename[i]);
                        if (assetbundle != null)
                        {
                            // The request reads from this bundle while it runs, and the bundle
                            // stays registered after this method returns.
                            request = assetbundle.LoadAssetAsync<T>(asset);
                            break;
                        }
                    }

                    DisposeAssetBundleTemporary(unload_assetbundle, unload_all_loaded_objects);
                }
                return request;
            }
            catch (Exception e)
            {
                Debug.LogError("AssetBundleSubGameManager.LoadAsset is falid!\n" + e.Message);
            }
            return null;
        }


        /// <summary>
        /// Run-time-typed form of the async load, with the same null cases.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync(Type type, string asset, bool unload_assetbundle = true, bool unload_all_loaded_objects = false)
        {
            try
            {
                if (!IsReady)
                {
                    return null;
                }

                asset = asset.ToLower();
                AssetBundleRequest request = null;
                string[] assetbundlename = FindAllAssetBundleNameByAsset(asset);
                if (assetbundlename != null)
                {
                    for (int i = 0; i < assetbundlename.Length; ++i)
                    {
                        AssetBundle assetbundle = LoadAssetBundleAndDependencies(assetbundlename[i]);
                        if (assetbundle != null)
                        {
                            request = assetbundle.LoadAssetAsync(asset, type);
                            break;
                        }
                    }

                    DisposeAssetBundleTemporary(unload_assetbundle, unload_all_loaded_objects);
                }
                return request;
            }
            catch (Exception e)
            {
                Debug.LogError("AssetBundleSubGameManager.LoadAsset is falid!\n" + e.Message);
            }
            return null;
        }


        /// <summary>
        /// Loads the scene's bundle and its dependencies, then asks SceneManager for the scene by
        /// name. The scene name is not lower-cased.
        /// </summary>
        public AsyncOperation LoadSceneAsync(string scene_name, LoadSceneMode mode = LoadSceneMode.Single, bool unload_assetbundle = true, bool unload_all_loaded_objects = false)
        {
            try
            {
                if (!IsReady)
                {
                    return null;
                }

                string assetbundlename = FindAssetBundleNameByScene(scene_name);
                // A scene with no bundle in the manifest skips to the final return null without
                // logging.
                if (!string.IsNullOrEmpty(assetbundlename))
                {
                    AssetBundle assetbundle = LoadAssetBundleAndDependencies(assetbundlename);
                    if (assetbundle == null)
                    {
                        Debug.LogWarning("AssetBundleManager.LoadScene() - Can't Load AssetBundle(" + assetbundlename + ")");
                        return null;
                    }
                    // Runs only after the bundle is loaded, because SceneManager can only find a
                    // bundled scene while its bundle is loaded.
                    AsyncOperation ao = SceneManager.LoadSceneAsync(scene_name, mode);


                    DisposeAssetBundleTemporary(unload_assetbundle, unload_all_loaded_objects);
                    return ao;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("AssetBundleManager.LoadAsset is falid!\n" + e.Message);
            }
            return null;
        }



        /// <summary>
        /// Checks only for the file on disk, not whether the bundle is loaded or what it depends
        /// on.
        /// </summary>
        public bool IsExist(string assetbundlename)
        {
            if (!IsReady)
            {
                return false;
            }

            if (string.IsNullOrEmpty(assetbundlename))
            {
                return false;
            }
            return File.Exists(Common.GetFileFullNameBySubGame(assetbundlename, GamePackName));
        }

        /// <summary>
        /// True when at least one bundle listing the asset has its file on disk; dependency files
        /// are not checked.
        /// </summary>
        public bool IsAssetExist(string asset)
        {
            if (!IsReady)
            {
                return false;
            }

            // Like LoadAsset, this lowers the name before the manifest lookup.
            string[] assetbundlename = FindAllAssetBundleNameByAsset(asset == null ? null : asset.ToLower());
            if (assetbundlename != null)
            {
                for (int i = 0; i < assetbundlename.Length; ++i)
                {
                    if (IsExist(assetbundlename[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Manifest lookup only; no file or bundle is touched, and it is false before launch.
        /// </summary>
        public bool IsSceneExist(string scene_name)
        {
            return !string.IsNullOrEmpty(FindAssetBundleNameByScene(scene_name));
        }

        /// <summary>
        /// Loads and registers the bundle as a side effect, without its dependencies; null before
        /// launch because MainManifest is still null.
        /// </summary>
        public string[] FindAllAssetNames(string assetbundlename)
        {
            AssetBundle assetbundle = LoadAssetBundle(assetbundlename);
            if (assetbundle != null)
            {
                return assetbundle.GetAllAssetNames();
            }
            return null;
        }



        /// <summary>
        /// Null before launch or without a ResourcesManifest; the name is passed on unchanged, so
        /// callers lower it first.
        /// </summary>
        public string[] FindAllAssetBundleNameByAsset(string asset)
        {
            if (!IsReady)
            {
                return null;
            }
            if (ResourcesManifest == null)
            {
                return null;
            }
            return ResourcesManifest.GetAllAssetBundleName(asset);
        }
        public string FindAssetBundleNameByScene(string scene_name)
        {
            if (!IsReady)
            {
                return null;
            }
            if (ResourcesManifest == null)
            {
                return null;
            }
            return ResourcesManifest.GetAssetBundleNameBySceneLevelName(scene_name);
        }



        /// <summary>
        /// Collects the first bundle name of each asset in the package, without duplicates, then
        /// appends the bundles of two fixed scene names. Example: assets resolving to ["a"], ["a"],
        /// ["b"] give ["a","b"] plus any scene bundles.
        /// </summary>
        public List<string> FindAllAssetBundleFilesNameByPackage(string package_name)
        {
            if (!IsReady)
            {
                return null;
            }
            if (ResourcesPackages == null)
            {
                return null;
            }
            ResourcesPackagesData.Package package = ResourcesPackages.Find(package_name);
            if (package == null)
            {
                return null;
            }

            List<string> result = new List<string>();
            for (int i = 0; i < package.AssetList.Count; ++i)
            {
                // Package asset names go to the lookup as stored, without lower-casing.
                string[] assetbundlename = FindAllAssetBundleNameByAsset(package.AssetList[i]);
                if (assetbundlename != null && assetbundlename.Length > 0 && !string.IsNullOrEmpty(assetbundlename[0]))
                {
                    if (!result.Contains(assetbundlename[0]))
                    {
                        result.Add(assetbundlename[0]);
                    }
                }
            }

            // Added whenever the manifest resolves the scene, whatever package was asked for.
            string level = FindAssetBundleNameByScene("Game002_TestScene");
            if (level!=null && level.Length>0 && !string.IsNullOrEmpty(level) )
            {
                if (!result.Contains(level))
                {
                    result.Add(level);
                }
            }
           
            string level2 = FindAssetBundleNameByScene("Game001_TestScene");
            if (level2 !=null && level2.Length > 0 &&!string.IsNullOrEmpty(level2))
            {
                if (!result.Contains(level2))
                {
                    result.Add(level2);
                }
            }

            // An empty result is turned into null, so callers test only for null.
            return result.Count > 0 ? result : null;
        }




        //清理当前资源信息
        public void UnloadAllAssetBundle(bool unload_all_loaded_objects)
        {
            // Temporary goes last, so the Resources.UnloadUnusedAssets it calls runs after all
            // three dictionaries are released.
            UnloadAssetBundleCache(unload_all_loaded_objects);
            UnloadAssetBundlePermanent(unload_all_loaded_objects);
            UnloadAssetBundleTemporary(unload_all_loaded_objects);
        }
        /// <summary>
        /// Throws if Launch has never run, because the dictionary is still null.
        /// </summary>
        public void UnloadAssetBundleCache(bool unload_all_loaded_objects)
        {
            Dictionary<string, AssetBundle>.ValueCollection.Enumerator itr = assetbundle_cache_.Values.GetEnumerator();
            while (itr.MoveNext())
            {
                itr.Current.Unload(unload_all_loaded_objects);
            }
            itr.Dispose();
        
            assetbundle_cache_.Clear();
        }
        /// <summary>
        /// Searches the dictionaries in the same order as LoadAssetBundle and removes the first
        /// match; an unknown name does nothing, and a null name throws from TryGetValue.
        /// </summary>
        public void UnloadAssetBundle(string assetbundlename, bool unload_all_loaded_objects)
        {
    
            AssetBundle assetbundle = null;
            if (assetbundle_permanent_.TryGetValue(assetbundlename, out assetbundle))
            {
                assetbundle_permanent_.Remove(assetbundlename);
            }
            else if (assetbundle_cache_.TryGetValue(assetbundlename, out assetbundle))
            {
                assetbundle_cache_.Remove(assetbundlename);
            }
            else if (assetbundle_temporary_.TryGetValue(assetbundlename, out assetbundle))
            {
                assetbundle_temporary_.Remove(assetbundlename);
            }
            if (assetbundle != null)
            {
                assetbundle.Unload(unload_all_loaded_objects);
            }
        }



        //加载assetbundle及其依赖
        private AssetBundle LoadAssetBundleAndDependencies(string assetbundlename)
        {
            // Returns null if the name is null, before the main manifest is loaded, or if any
            // dependency fails to load.
            if (assetbundlename == null)
            {
                return null;
            }

            if (MainManifest == null)
            {
                return null;
            }

            // Unity returns all dependencies, direct and indirect, so loading them one level deep
            // is enough.
            string[] dependencies = MainManifest.GetAllDependencies(assetbundlename);
            for (int i = 0; i < dependencies.Length; ++i)
            {
                if (LoadAssetBundle(dependencies[i]) == null)
                {
                    Debug.LogWarning(assetbundlename + "'s Dependencie AssetBundle can't find. Name is " + dependencies[i] + "!");
                    // Dependencies loaded before the failure stay registered. Example: deps
                    // ["common","font"] with "font" missing leave "common" loaded and return null.
                    return null;
                }
            }
            return LoadAssetBundle(assetbundlename);
        }

        //加载assetbundle（依次从3个缓存中读取）
        private AssetBundle LoadAssetBundle(string assetbundlename)
        {
            // Returns a registered bundle first; only on a miss does it read the file and register
            // the result.
            if (assetbundlename == null)
            {
                return null;
            }

            if (MainManifest == null)
            {
                return null;
            }

            AssetBundle assetbundle = null;
            if (assetbundle_permanent_.ContainsKey(assetbundlename))
            {
                assetbundle = assetbundle_permanent_[assetbundlename];
            }
            else if (assetbundle_cache_.ContainsKey(assetbundlename))
            {
                assetbundle = assetbundle_cache_[assetbundlename];
 

            }
            else if (assetbundle_temporary_.ContainsKey(assetbundlename))
            {
                assetbundle = assetbundle_temporary_[assetbundlename];
            }
            else
            {
                // The root folder depends on the hot-fix setting: Common.PATH when on,
                // Common.INITIAL_PATH when off. Example: pack "P" and bundle "ui/main" give root +
                // "/P/ui/main".
                string path = (IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.IsNeedHotFix ? Common.PATH : Common.INITIAL_PATH) + '/' + GamePackName + '/' + assetbundlename;
                // A missing or unreadable file returns null, and nothing is registered.
                if (File.Exists(path))
                {
                    assetbundle = AssetBundle.LoadFromFile(path);
                    // A failed read leaves nothing registered, so a later call tries the file
                    // again.
                    if (assetbundle == null)
                    {
                        return null;
                    }
                    // The manifest flag decides the dictionary, which sets which bulk unload
                    // releases this bundle.
                    bool is_permanent = ResourcesManifest.IsPermanent(assetbundlename);
                    if (is_permanent)
                    {
                        assetbundle_permanent_.Add(assetbundlename, assetbundle);
                    }
                    else
                    {
                        assetbundle_temporary_.Add(assetbundlename, assetbundle);
                    }


                }
            }
            return assetbundle;
        }



        //卸载资源
        private void UnloadAssetBundlePermanent(bool unload_all_loaded_objects)
        {
            // Releases every permanent bundle and empties the dictionary; only
            // UnloadAllAssetBundle calls it.
            Dictionary<string, AssetBundle>.ValueCollection.Enumerator itr = assetbundle_permanent_.Values.GetEnumerator();
            while (itr.MoveNext())
            {
                itr.Current.Unload(unload_all_loaded_objects);
            }
            itr.Dispose();
        
            assetbundle_permanent_.Clear();
        }
        private void UnloadAssetBundleTemporary(bool unload_all_loaded_objects)
        {
            // Clears the temporary set, then lets Unity free assets that no longer have
            // references.
            Dictionary<string, AssetBundle>.ValueCollection.Enumerator itr = assetbundle_temporary_.Values.GetEnumerator();
            while (itr.MoveNext())
            {
                itr.Current.Unload(unload_all_loaded_objects);
            }
            itr.Dispose();
        
            assetbundle_temporary_.Clear();
            Resources.UnloadUnusedAssets();
        }
        private void SaveAssetBundleToCache()
        {
            // Moves every temporary bundle into the cache; Add throws if a name is already cached.
            // LoadAssetBundle registers a name only when it is in no dictionary, so bundles loaded
            // there are never in both.
            Dictionary<string, AssetBundle>.Enumerator itr = assetbundle_temporary_.GetEnumerator();
            while (itr.MoveNext())
            {
                assetbundle_cache_.Add(itr.Current.Key, itr.Current.Value);
            }
            itr.Dispose();
        
            assetbundle_temporary_.Clear();
        }
        //(public权限是为了策划脚本调用)
        public void DisposeAssetBundleTemporary(bool unload_assetbundle, bool unload_all_loaded_objects)
        {
        }


        /// <summary>
        /// Counts delayed unloads still waiting; ShutDown resets it to zero.
        /// </summary>
        private int waitForDisposeCount = 0;
        /// <summary>
        /// Each call waits one second, and only the call that brings the count back to zero unloads
        /// the temporary bundles, always keeping their loaded objects. Example: calls at 0 s and
        /// 0.5 s unload once, at 1.5 s.
        /// </summary>
        private IEnumerator WaitForDisposeTemporary(bool unload_all_loaded_objects)
        {
            waitForDisposeCount++;
            yield return new WaitForSeconds(1.0f);
            waitForDisposeCount--;
            if (waitForDisposeCount == 0)
            {
                UnloadAssetBundleTemporary(false);
            }

        }
  

        //错误处理
        private void Error(emErrorCode ec, string message = null)
        {
            // Recording the code makes IsFailed true, and PreprocessFinished then leaves IsReady
            // false.
            ErrorCode = ec;

            StringBuilder sb = new StringBuilder("[AssetBundleError] - ");
            sb.Append(ErrorCode.ToString());
            if (!string.IsNullOrEmpty(message))
            {
                sb.Append("\n");
                sb.Append(message);
            }
            Debug.LogWarning(sb.ToString());
        }



        public void Launch(string gamePackName)
        {
            // Dictionaries are created only once and survive relaunches; Launch does not unload
            // them, which is why Relaunch calls ShutDown first.
            GamePackName = gamePackName;

            if (assetbundle_permanent_ == null)
            {
                assetbundle_permanent_ = new Dictionary<string, AssetBundle>();
            }
            if (assetbundle_cache_ == null)
            {
                assetbundle_cache_ = new Dictionary<string, AssetBundle>();
            }

            if (assetbundle_temporary_ == null)
            {
                assetbundle_temporary_ = new Dictionary<string, AssetBundle>();
            }
            IsReady = false;
            ErrorCode = emErrorCode.None;
           

            // Stops a Preprocess or delayed unload that is still running, so two launches never
            // run at once.
            StopAllCoroutines();
            StartCoroutine(Preprocess());
        }
        /// <summary>
        /// Unloads all bundles together with their loaded objects; IsReady and the manifests keep
        /// their values until the next Launch.
        /// </summary>
        private void ShutDown()
        {
            waitForDisposeCount = 0;
            UnloadAllAssetBundle(true);
        }


        /// <summary>
        /// Unpacks bundled files when needed, loads the manifests and then writes the store files,
        /// in that order. Each step yields so file copies can finish across frames.
        /// </summary>
        private IEnumerator Preprocess()
        {
            //1.检查初始目录游戏包文件夹是否存在，没有即创建
            if (!Directory.Exists(Common.PATH + "/" + GamePackName))
            {
                // Files are unpacked and written under Common.PATH, so the pack folder must exist
                // first.
                Directory.CreateDirectory(Common.PATH + "/" + GamePackName);
            }

            bool do_initial_copy = false;



            /*--------------------------比较装包和解压后的文件信息，看是否需要执行（初次）解压操作------------------*/
            string resources_manifest_file = Common.GetFileFullNameBySubGame("ResourcesManifest.cfg", GamePackName);
            // With no unpacked manifest yet, a full unpack is needed.
            if (!File.Exists(resources_manifest_file))
            {
                do_initial_copy = true;
            }
            else
            {
                string full_name = Common.GetFileFullNameBySubGame("ResourcesManifest.cfg", GamePackName);
                string initial_full_name = Common.GetInitialFileFullNameBySubGame("ResourcesManifest.cfg", GamePackName);
                string cache_full_name = Common.GetCacheFileFullNameBySubGame("ResourcesManifest.cfg", GamePackName);

                // The bundled manifest is first copied to the cache path so both versions are read
                // the same way by path. The copy is deleted once the versions are compared. Without
                // a readable bundled copy, the unpacked files are kept.
                yield return Common.StartCopyFile(initial_full_name, cache_full_name);

                // Decision: no readable unpacked manifest means unpack; a bundled version higher
                // than the unpacked one means unpack; equal versions unpack only if the last
                // unpack did not finish. Example: unpacked 3 and bundled 5 unpack; 5 and 5 with
                // flag 0 unpack; a missing bundled manifest keeps the files.
                ResourcesManifest initial = Common.LoadResourcesManifestByPath(cache_full_name);
                ResourcesManifest current = Common.LoadResourcesManifestByPath(full_name);
                if (current == null)
                {
                    do_initial_copy = true;
                }
                else if (initial != null && current.Data.Version < initial.Data.Version)
                {
                    do_initial_copy = true;
                }
                else if(initial != null && current.Data.Version == initial.Data.Version)
                {
                    // The default of 1 treats a missing key as a finished unpack;
                    // CopyAllInitialFiles writes 0 while it runs.
                    int isFinish = PlayerPrefs.GetInt("CopyAllInitialFiles_IsFinish",1);
                    if (isFinish == 0)
                    {
                        do_initial_copy = true;
                    }
                }
                // Only the temporary copy is removed; the unpacked manifest stays.
                if (File.Exists(cache_full_name))
                {
                    File.Delete(cache_full_name);
                }

            }

            /*------ --------------------执行解压操作----------------------*/
            if (do_initial_copy)
            {
                // Must finish before PreprocessFinished, which reads the unpacked manifests.
                yield return CopyAllInitialFiles();
            }




            /*----------------------------------------------------*/
        

            //加载主资源描述文件
            if (!PreprocessFinished())
            {
                // A failure is only logged here; the store step below stops early because
                // ErrorCode is set.
                Debug.LogError("AssetBundleSubGameManager Launch Fail!");
            }


            //释放store文件
            if (do_initial_copy || !IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.IsNeedHotFix)
            {
                // Store files are written after a fresh unpack or when hot-fix is off; otherwise
                // existing files are left alone.
                yield return UnbundleStoreFile();
            }




        }


        /// <summary>
        /// Loads the main manifest and the resources manifest, both required, then the optional
        /// packages file. Each failure records an error code and returns false before IsReady is
        /// set.
        /// </summary>
        private bool PreprocessFinished()
        {
            
            //加载主资源描述文件
            MainManifest = Common.LoadMainManifestBySubGame(GamePackName);
            if (MainManifest == null)
            {
                Error(emErrorCode.LoadMainManifestFailed, "Can't load MainManifest file!");
                return false;
            }

            //加载Assetbundle索引文件
            ResourcesManifest = Common.LoadResourcesManifestBySubGame(GamePackName);
       

            if (ResourcesManifest == null)
            {
                Error(emErrorCode.LoadResourcesManiFestFailed, "Can't load ResourcesInfo file!");
                return false;
            }


            //加载分包文件
            ResourcesPackages = Common.LoadResourcesPackagesBySubGame(GamePackName);



            //设置当前版本信息
            Version = ResourcesManifest.Data.Version;

            //运行结束
            IsReady = (ErrorCode == emErrorCode.None);
            // Logged only on success, after IsReady is updated.
            Debug.Log("AssetbundleSubGameManager launch finish:" + GamePackName);
            return true;
        }

        //解压所有初始包文件
        private IEnumerator CopyAllInitialFiles()
        {
            // Set to 0 before any copy and to 1 only on the finishing paths, so an interrupted
            // unpack is redone on the next launch with equal versions.
            PlayerPrefs.SetInt("CopyAllInitialFiles_IsFinish", 0);
            // Config files come first because the resources manifest copied here lists the bundles
            // to unpack.
            for (int i = 0; i < Common.MAIN_CONFIG_NAME_ARRAY.Length; ++i)
            {
                yield return Common.StartCopyInitialFileBySubGame(Common.MAIN_CONFIG_NAME_ARRAY[i], GamePackName);
            }

            //加载资源路径索引
            ResourcesManifest resources_manifest = Common.LoadResourcesManifestBySubGame(GamePackName);

            if (resources_manifest == null)
            {
                Debug.LogWarning("Can't load ResourcesManifest file!");
                // Leaves the flag at 0, so the next launch tries again.
                yield break;
            }


            //ASB模式，将解压所有资源
            if (!IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.IsNeedHotFix)
            {
                // With hot-fix off, bundles are read from INITIAL_PATH (see LoadAssetBundle), so
                // only configs are copied.
                PlayerPrefs.SetInt("CopyAllInitialFiles_IsFinish", 1);
                yield break;
            }

            Dictionary<string, ResourcesManifestData.AssetBundle>.Enumerator itr = resources_manifest.Data.AssetBundles.GetEnumerator();
            while (itr.MoveNext())
            {
                // Only bundles flagged native are unpacked; others are not copied here.
                if (itr.Current.Value.IsNative)
                {
                    string assetbundlename = itr.Current.Value.AssetBundleName;
                    string dest = Common.GetFileFullNameBySubGame(assetbundlename, GamePackName);
                    // Bundle names can hold subfolders, so the target folder is created before the
                    // copy.
                    string directory = Path.GetDirectoryName(dest);
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    yield return Common.StartCopyInitialFileBySubGame(assetbundlename, GamePackName);
                }
            }
            itr.Dispose();
           
            // Reached only after every native bundle was copied.
            PlayerPrefs.SetInt("CopyAllInitialFiles_IsFinish", 1);
        }



        private IEnumerator UnbundleStoreFile()
        {
            // Nothing is written after a failed launch.
            if (ErrorCode != emErrorCode.None)
            {
                yield break;
            }
            string[] STORE_CONFIG_NAME_ARRAY = new string[] { "Store/Chinese/productInfo.plist.txt", "Store/English/productInfo.plist.txt", "Store/HUAWEI/productInfo.plist.txt"};

            for (int i = 0; i < STORE_CONFIG_NAME_ARRAY.Length; i++)
            {
                
                // Unity's bool test on the asset skips entries that are missing or did not load as
                // text.
                TextAsset asset = ResourcesManager.LoadByRelativePath(STORE_CONFIG_NAME_ARRAY[i]) as TextAsset;
                if (!asset)
                {
                    continue;
                }
                string dest = Common.PATH + '/' + GamePackName + '/' + STORE_CONFIG_NAME_ARRAY[i];
                // The file is written without its extension; if any target already exists the
                // whole coroutine stops, so later entries are not written.
                if (File.Exists(FileHelper.GetPathWithoutExtension(dest)))
                {
                    yield break;
                }
                dest = FileHelper.GetPathWithoutExtension(dest);
                FileHelper.WriteTextToFile(dest, asset.text);
            }
        }
        /// <summary>
        /// Polls once per frame until the operation is done, then releases the cache but keeps
        /// objects already loaded from it.
        /// </summary>
        private IEnumerator _WaitUnloadAssetBundleCacheFor(AsyncOperation ao)
        {
            while (!ao.isDone)
            {
                yield return 1;
            }
            UnloadAssetBundleCache(false);
        }
        private void Awake() { }
        private void OnDestroy()
        {
            // Only a pack that finished launching is unloaded here; one still launching or failed
            // keeps what it registered.
            if (IsReady)
            {
                ShutDown();
            }

        }
    }

    /// <summary>
    /// Maps bundle name to a name-and-hash entry for a download cache file.
    /// </summary>
    public class DownloadCacheData
    {
        /// <summary>
        /// Inside this class AssetBundle is the nested type below, not UnityEngine.AssetBundle, so
        /// entries hold only a name and a hash.
        /// </summary>
        public Dictionary<string, AssetBundle> AssetBundles = new Dictionary<string, AssetBundle>();
        public class AssetBundle
        {
            public string AssetBundleName;
            public string Hash;
        }
    }
    /// <summary>
    /// Wraps DownloadCacheData with JSON load and save and simple lookups; it starts empty until
    /// Load succeeds.
    /// </summary>
    public class DownloadCache
    {
        public DownloadCacheData Data;
        public DownloadCache()
        {
            Data = new DownloadCacheData();
        }
      
        public bool Load(string file_name)
        {
            // Data is passed by ref, so the reader can replace it; the result reports success.
            return SimpleJsonReader.ReadFromFile(ref Data, file_name);
        }
     
        public bool Save(string file_name)
        {
            return SimpleJsonWriter.WriteToFile(Data, file_name);
        }

        public bool HasData()
        {
            // False for an empty cache, which includes a new one that was never loaded.
            return Data.AssetBundles.Count > 0;
        }
        public bool IsExist(string assetbundle)
        {
            // A null name throws, as with any Dictionary key.
            return Data.AssetBundles.ContainsKey(assetbundle);
        }
        public string GetHash(string assetbundle)
        {
            // Returns null for an unknown bundle, so callers cannot tell a missing entry from a
            // stored null hash.
            DownloadCacheData.AssetBundle ab;
            if (Data.AssetBundles.TryGetValue(assetbundle, out ab))
            {
                return ab.Hash;
            }
            return null;
        }
    }


}
