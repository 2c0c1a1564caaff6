/*
 * Serializable records for the main app and for each sub-game's local state. GameStateInfo keeps
 * the cached icon and ad picture versions and compares them with the server entry for its gameName
 * in GameManager.Instance.SummaryInfo.gameconfig. It downloads newer files into temporaryCachePath
 * and updates its own records only after a download succeeds. It then raises events so listeners
 * can refresh, and state changes made through SetGameState fire OnGameStateChangeCallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace MainApp
{
    [Serializable]
    public class MainAppStateInfo
    {
        public string minVersion;
        public long version;
    }

    [Serializable]
    public class GameStateInfo
    {
        public delegate Event DownloadAdPicCallback(AdPicInfo adPicInfo, int sortNo);
        public delegate Event DownloadIconCallback(IconInfo iconinfo);
        public delegate Event OnGameStateChange(string gamename);

        public event DownloadIconCallback OnIconDownloadCallback;
        public event DownloadAdPicCallback OnAdPicDownloadCallback;

        public event OnGameStateChange OnGameStateChangeCallback;

        public IconInfo iconInfo = new IconInfo();
        public List<AdPicInfo> adPic = new List<AdPicInfo>();

        public string gameName;
        /// <summary>
        /// Stored as an int so it serializes; GetGameState and SetGameState convert to and from
        /// GameState.
        /// </summary>
        public int gameState;
        public bool isNewGame;

        public string showName;

        public long version;

        public GameState  GetGameState()
        {
            return (GameState)gameState;
        }

        public void SetGameState(GameState state)
        {
            gameState = (int)state;
            if (OnGameStateChangeCallback != null)
            {
                OnGameStateChangeCallback(gameName);
            }
        }

        public Texture2D GetIcon()
        {
            string destFile = Application.temporaryCachePath + "/" + "icon" + "/" + iconInfo.filename;
            if (File.Exists(destFile))
            {
                byte[] data = File.ReadAllBytes(destFile);
                // The 2x2 size is only a starting value; LoadImage resizes the texture to the
                // decoded image.
                Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
                texture.LoadImage(data);
                return texture;
            }

            // A missing cache file gives null, so callers must handle an icon that has not been
            // downloaded yet.
            return null;
        }

        public IEnumerator DownloadIcon()
        {
            AppResInfo gameResInfo = GameManager.Instance.SummaryInfo.gameconfig[gameName];

            string localfilename = Application.temporaryCachePath + "/" + "icon" + "/" + iconInfo.filename;
            long newVersion = gameResInfo.icon.version;
            long nowVersion = iconInfo.version;
            // The existence check uses the local record's filename, while the download uses the
            // server filename. A download happens when the cached file is missing or the server
            // version is higher, for example local 3 and server 5. Equal versions with the file
            // present skip it.
            if (!File.Exists(localfilename) || newVersion > nowVersion)
            {
                AssetBundleBrowser.FileDownload file_download_ = new AssetBundleBrowser.FileDownload(gameResInfo.url_prefix + "/" + "icon" + "/",
                                                                                                     Application.temporaryCachePath + "/" + "icon" + "/",
                                                                                                     gameResInfo.icon.filename);
                file_download_.Start();

                // Polled once per frame until the download reports done.
                while (!file_download_.IsDone)
                {
                    yield return null;
                }

                // On failure the record is left unchanged, so the next call tries again.
                if (file_download_.IsFailed)
                {
                    Debug.LogError("download error icon :" + gameName + " error: download Error" + " url:" + file_download_.URL);
                    yield break;
                }

                file_download_ = null;
                // The record is updated before the callback, so listeners see the new version and
                // filename.
                iconInfo.version = newVersion;
                iconInfo.filename = gameResInfo.icon.filename;
                if (OnIconDownloadCallback != null)
                {
                    OnIconDownloadCallback(iconInfo);
                }
                Debug.Log("save icon :" + gameName);
            }

            yield return null;
        }

        public IEnumerator DownloadAdPic()
        {
            AppResInfo gameResInfo = GameManager.Instance.SummaryInfo.gameconfig[gameName];
            int count = gameResInfo.adPic.Count;
            for (int i = 0; i < count; i++)
            {
                AdPicInfo newAdPicInfo = gameResInfo.adPic[i];
                AdPicInfo localAdPicInfo = null;
                // Local entries are matched to server entries by index. A missing local slot is
                // added with version 0, so any server version above 0 forces a download. Local
                // entries past the server count are kept.
                if (adPic.Count > i)
                {
                    localAdPicInfo = adPic[i];
                }
                else
                {
                    localAdPicInfo = new AdPicInfo();
                    localAdPicInfo.filename = newAdPicInfo.filename;
                    localAdPicInfo.type = newAdPicInfo.type;
                    localAdPicInfo.version = 0;
                    adPic.Add(localAdPicInfo);
                }

                string localfilename = Application.temporaryCachePath + "/" + "image" + "/" + newAdPicInfo.filename;
                long newVersion = newAdPicInfo.version;
                long nowVersion = localAdPicInfo.version;

                // Only entries whose server type is image are checked and downloaded; other types
                // are skipped.
                if (newAdPicInfo.type == "image")
                {
                    // A switch from a local video entry to a server image also forces a download,
                    // even when the versions match.
                    if (!File.Exists(localfilename) || newVersion > nowVersion || (newAdPicInfo.type == "image" && localAdPicInfo.type == "video"))
                    {
                        AssetBundleBrowser.FileDownload file_download_ = new AssetBundleBrowser.FileDownload(gameResInfo.url_prefix + "/" + "image" + "/",
                                                                                                             Application.temporaryCachePath + "/" + "image" + "/",
                                                                                                             newAdPicInfo.filename);
                        file_download_.Start();

                        while (!file_download_.IsDone)
                        {
                            yield return null;
                        }

                        if (file_download_.IsFailed)
                        {
                            Debug.LogError("download error AdPic :" + gameName + " error: download Error");
                            // A failed download ends the whole coroutine, so the remaining
                            // pictures are not checked until the next call.
                            yield break;
                        }

                        file_download_ = null;
                        localAdPicInfo.version = newVersion;
                        localAdPicInfo.filename = newAdPicInfo.filename;
                        localAdPicInfo.type = newAdPicInfo.type;
                        Debug.Log("save AdPic :" + gameName);
                        if (OnAdPicDownloadCallback != null)
                        {
                            OnAdPicDownloadCallback(localAdPicInfo, i);
                        }
                    }
                    else
                    {
                        // When the server-named file is already cached and not outdated but the
                        // record names another file, only the record is updated and listeners are
                        // notified, with no download.
                        if (localAdPicInfo.filename != newAdPicInfo.filename)
                        {
                            localAdPicInfo.version = newVersion;
                            localAdPicInfo.filename = newAdPicInfo.filename;
                            if (OnAdPicDownloadCallback != null)
                            {
                                OnAdPicDownloadCallback(localAdPicInfo, i);
                            }
                        }
                    }
                }
            }
            yield return null;
        }
    }
}
