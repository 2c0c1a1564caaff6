/*
 * Keeps the local record of games and banners as JSON in the persistent data folder. Load
 * deserializes that file, or starts empty when it is missing or unreadable; Save writes the whole
 * object back. The texture getters read images from temporaryCachePath subfolders, but only after
 * IsInsideFolder confirms the stored filename resolves inside that folder. DownloadBanner waits
 * for GameManager's summary, then compares each server banner with its local record. It downloads
 * a banner when the file is missing or the version is newer, raises OnBannerDownloadCallback on
 * each change, and saves at the end.
 */
using AssetBundleBrowser;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace MainApp {

    //本地应用信息（初次安装程序里面还有些默认记录，以后版本更新，就需要存储本地）
    public class LocalGameStateInfo { 
        /// <summary>
        /// Computed once, when the class is first used, from the persistent data path.
        /// </summary>
        private static string localGameStateInfoFileName = Path.Combine(Application.persistentDataPath, "localgamestateinfo.json");

        public delegate Event DownloadBannerCallback(BannerInfo bannerInfo);
        /// <summary>
        /// Raised with the updated local record after a banner is downloaded or its filename
        /// changes.
        /// </summary>
        public event DownloadBannerCallback OnBannerDownloadCallback;
        public MainAppStateInfo mLocalMainAppStateInfo;
        //本地游戏信息（图标，资源版本信息）
        public Dictionary<string, GameStateInfo> mLocalGameStateInfo = new Dictionary<string, GameStateInfo>();

        //本地Banner信息
        public Dictionary<string, BannerInfo> mLocalBannerInfoDic = new Dictionary<string, BannerInfo>();

        //加载本地Launcher Json 信息
        //如果读取失败直接返回新的对象
        public static LocalGameStateInfo Load() { 
            if (File.Exists(localGameStateInfoFileName)) {
                string jsonStr = WJUtils.ReadFileAllText(localGameStateInfoFileName);
                LocalGameStateInfo gameStateInfo = null;
                try {
                    // Parse errors are swallowed; both an exception and a null result fall back to
                    // a fresh empty instance.
                    gameStateInfo = SimpleJson.SimpleJson.DeserializeObject<LocalGameStateInfo>(jsonStr);
                } catch (System.Exception) {
                }
                if (gameStateInfo == null) {
                    return new LocalGameStateInfo();
                }
                return gameStateInfo; 
            }    
            return new LocalGameStateInfo();
        }

        public void Save()
        {
            var dtStart = System.DateTime.Now;
            string jsonData = SimpleJson.SimpleJson.SerializeObject(this);
            // Overwrites the entire file with the current state; the elapsed time is then logged.
            File.WriteAllText(localGameStateInfoFileName,jsonData);
            Debug.Log(string.Format("LocalGameStateInfo Save use {0}ms", (int)(System.DateTime.Now - dtStart).TotalMilliseconds));
        }

        /// <summary>
        /// Game names are the keys of the local game dictionary.
        /// </summary>
        public List<string> GetGameList() {
            return mLocalGameStateInfo.Keys.ToList<string>();
        }

        //根据游戏名字获取游戏信息
        public GameStateInfo GetGameStateInfo(string gamename)
        {
            GameStateInfo stateInfo;
            if (mLocalGameStateInfo.TryGetValue(gamename, out stateInfo))
            {
                return stateInfo;
            }
            return null;
        }

        //根据游戏名字获取Banner信息
        public BannerInfo GetBannerInfo(string gamename)
        {
            BannerInfo bannerInfo;
            if (mLocalBannerInfoDic.TryGetValue(gamename, out bannerInfo))
            {
                return bannerInfo;
            }
            return null;
        }

        //判断文件是否位于指定目录内
        private static bool IsInsideFolder(string folder, string fileName)
        {
            // Resolves both paths to absolute form and compares prefixes. Example: folder
            // "/c/banner/" with "../x.png" resolves to "/c/x.png", which lacks the prefix, so it
            // returns false. A rooted fileName replaces the base in Path.Combine and fails the
            // same way.
            if (fileName == null)
            {
                return false;
            }
            string baseFull = Path.GetFullPath(folder);
            // The trailing separator stops a sibling such as "/c/banner2/a.png" from matching the
            // prefix "/c/banner".
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(Path.Combine(baseFull, fileName));
            // The ordinal comparison is case-sensitive.
            return full.StartsWith(baseFull, System.StringComparison.Ordinal);
        }

        //获得banner 资源
        public Texture2D GetBannerTexture(string gameName) {
            // Precondition: gameName must have a banner record, since the returned info is
            // dereferenced directly.
            string bannerFileName = GetBannerInfo(gameName).filename;
            if (!IsInsideFolder(Application.temporaryCachePath + "/banner/", bannerFileName))
            {
                return null;
            }
            string futurePicPath = Application.temporaryCachePath + "/banner/" + bannerFileName;
            if (File.Exists(futurePicPath))
            {
                byte[] pngBytes = File.ReadAllBytes(futurePicPath);
                // The 2x2 size is a placeholder; LoadImage replaces it with the image's real
                // dimensions.
                Texture2D futurePic = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                futurePic.LoadImage(pngBytes);
                return futurePic;
            }
            return null;
        }
        
        //获得游戏介绍图片
        public Texture2D GetAdPicTexture(string gameName,int sortNo) {
            // Preconditions: gameName must be known and sortNo non-negative. Example: with 3
            // pictures, sortNo 3 returns null.
            GameStateInfo gameInfo = this.GetGameStateInfo(gameName);
            List<AdPicInfo> adpicArr = gameInfo.adPic;
            if (sortNo >= adpicArr.Count) {
                return null;
            }
            if (!IsInsideFolder(Application.temporaryCachePath + "/image/", adpicArr[sortNo].filename)) {
                return null;
            }
            string futurePicPath = Application.temporaryCachePath + "/image/" + adpicArr[sortNo].filename;
            if (File.Exists(futurePicPath))
            {
                byte[] pngBytes = File.ReadAllBytes(futurePicPath);
                Texture2D futurePic = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                futurePic.LoadImage(pngBytes);
                return futurePic;
            }
            return null;
        }

        //下载Banner
        public IEnumerator DownloadBanner() {
            // Polls each frame until the summary has been assigned to GameManager.
            yield return new WaitUntil(() => { return MonoSingleton<GameManager>.Instance.SummaryInfo != null; });
            List<BannerInfo> newBannerInfoList = MonoSingleton<GameManager>.Instance.SummaryInfo.banner;
            foreach (var newBannerInfo in newBannerInfoList)
            {
                if (!IsInsideFolder(Application.temporaryCachePath + "/banner/", newBannerInfo.filename))
                {
                    Debug.LogError("invalid banner filename :" + newBannerInfo.filename);
                    continue;
                }
                BannerInfo localBannerInfo = null;
                // A new record starts at version 0, the BannerInfo default, so it takes whatever
                // version the server reports.
                mLocalBannerInfoDic.TryGetValue(newBannerInfo.app, out localBannerInfo);
                if (localBannerInfo == null)
                {
                    localBannerInfo = new BannerInfo();
                    localBannerInfo.app = newBannerInfo.app;
                    localBannerInfo.filename = newBannerInfo.filename;
                    localBannerInfo.url_prefix = newBannerInfo.url_prefix;
                    mLocalBannerInfoDic.Add(newBannerInfo.app, localBannerInfo);
                }

                string fileName = Application.temporaryCachePath + "/banner/" + newBannerInfo.filename;
                int newVersion = newBannerInfo.version;
                int nowVersion = localBannerInfo.version;
                // Example: local version 2 and server version 3 downloads; equal versions download
                // only if the file is absent.
                if (!File.Exists(fileName)|| newVersion > nowVersion)
                {
                    FileDownload file_download_ = new FileDownload(newBannerInfo.url_prefix+"/banner/", Application.temporaryCachePath + "/banner/", newBannerInfo.filename);
                    file_download_.Start();
                    while (!file_download_.IsDone)
                    {
                        yield return null;
                    }
                    // A failed download ends the coroutine, so later banners are skipped and Save
                    // is not reached; records changed earlier in this run stay in memory only.
                    if (file_download_.IsFailed)
                    {
                        Debug.LogError("download error banner :" + newBannerInfo.filename + " error: download Error");
                        yield break;
                    }
                    file_download_ = null;
                    // The version is recorded only after a successful download, so a failed one is
                    // retried on the next run.
                    localBannerInfo.version = newVersion;
                    localBannerInfo.filename = newBannerInfo.filename;
                    mLocalBannerInfoDic[newBannerInfo.app] = localBannerInfo;
                    if (OnBannerDownloadCallback != null) {
                        OnBannerDownloadCallback(localBannerInfo);
                    }

                    Debug.Log("save banner :" + newBannerInfo.filename);
                }
                else if (localBannerInfo.filename != newBannerInfo.filename)
                {
                    localBannerInfo.version = newVersion;
                    localBannerInfo.filename = newBannerInfo.filename;
                    mLocalBannerInfoDic[newBannerInfo.app] = localBannerInfo;
                    if (OnBannerDownloadCallback != null)
                    {
                        OnBannerDownloadCallback(localBannerInfo);
                    }
                }
                // Yields one frame per banner.
                yield return null;
            }

            // Persists the updated banner records together with the rest of the local state.
            Save();

            yield return null;
        }
    }    
}
