/*
 * Data classes mirroring the summary JSON, plus SummaryModel.Load, which obtains that summary and
 * publishes it to GameManager.SummaryInfo. With IsNeedHotFix on, Load requests a summary URL built
 * from the server, platform, app name, language and channel. That response body is itself fetched
 * as a URL, and its body is parsed. A successful parse is cached in PlayerPrefs. Otherwise Load
 * falls back to the PlayerPrefs cache (hotfix only) and then to summary.json in StreamingAssets.
 * isLoadFinish is set on every normal exit, even when nothing was found.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SimpleJson;
using AssetBundleBrowser;
using TORVILOR;
using UnityEngine.Networking;
using System.Text;
using System;

namespace MainApp
{
    /// <summary>
    /// Fields match the summary JSON keys; version is compared against the local record in
    /// LocalGameStateInfo.DownloadBanner.
    /// </summary>
    public class BannerInfo {
        public int version = 0;
        public string app = string.Empty;
        public string url_prefix = string.Empty;
        public string filename = string.Empty;
    }

    public class AdPicInfo
    {
        public long version = 0;
        public string type = "image";
        public string filename = string.Empty;
    }

    public class IconInfo
    {
        public long version = 0;
        public string filename = string.Empty;
    }

    public class AppResInfo
    {
        public long version = 0;
        public string md5_AssetBundle = null;
        public string md5_ResourcesManifest_cfg = null;
        public IconInfo icon = null;
        public List<AdPicInfo> adPic = null;
        public string url_prefix = null;
        public string ab_urlprefix = null;
        public string showName = null;
    }

    public class MainAppResInfo
    {
        public string minVersion = null;
        public long version = 0;
        public string md5_AssetBundle = null;
        public string md5_ResourcesManifest_cfg = null;
        public string url_prefix = null;
        public string ab_urlprefix = null;
    }

    //基本信息
    public class SummaryModel
    {
        /// <summary>
        /// Marks completion rather than success: it becomes true even when no summary was loaded.
        /// </summary>
        public static bool isLoadFinish = false;
        public List<BannerInfo> banner = null;
        public List<string> gamelist = null;
        public string appver = null;
        public string upurl = null;
        public MainAppResInfo mainapp = null;
        public Dictionary<string, AppResInfo> gameconfig = null;

        public static IEnumerator Load(string mainAppName)
        {
            bool isDebugBuild = Debug.isDebugBuild;
            string urlprefix = string.Empty;
            // Reduces to: use the production server unless this is a debug build without
            // isUseProductionServerInDebug.
            if (!isDebugBuild || (isDebugBuild && IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.isUseProductionServerInDebug))
            {
                urlprefix = "https://summary-host.example";
            }
            else
            {
                urlprefix = "http://192.168.2.136";
            }

            string urlFormat = "{0}/summary?p={1}&a={2}&lang={3}&channel={4}";

            string platform = string.Empty;
            // The macOS editor reports "ios"; any platform not listed leaves `p` empty.
            if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                platform = "windows";
            }
            else if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
            {
                platform = "ios";
            }
            else if(Application.platform == RuntimePlatform.Android)
            {
                platform = "android";
            }

            // Any language enum name containing "chinese" after lowercasing maps to "chinese", all
            // others to "english"; for example "ChineseSimplified" becomes "chinese".
            string language = IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.Language.ToString().ToLower();
            if (language.Contains("chinese"))
            {
                language = "chinese";
            }
            else {
                language = "english";
            }

            string channel = WJUtils.GetChannelName();

            string url = string.Format(urlFormat, urlprefix, platform, mainAppName, language, channel);
            string resultJson = string.Empty;

            // The formatted URL always has text, so in practice IsNeedHotFix alone decides whether
            // the network is used.
            if (!string.IsNullOrEmpty(url) && IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.IsNeedHotFix)
            {
                UnityWebRequest www = new UnityWebRequest(url);
                www.downloadHandler = new DownloadHandlerBuffer();
                // Each request gets a 5-second timeout.
                www.timeout = 5;
                yield return www.SendWebRequest();

                if (www.isNetworkError || www.isHttpError)
                {
                    Debug.LogError(www.error + " url:" + www.url);
                }
                else
                {
                    resultJson = www.downloadHandler.text;
                }
                www.Dispose();

                if (!string.IsNullOrEmpty(resultJson))
                {
                    // The first response body is treated as the URL of the actual summary JSON.
                    www = new UnityWebRequest(resultJson);
                    www.downloadHandler = new DownloadHandlerBuffer();
                    www.timeout = 5;
                    yield return www.SendWebRequest();

                    if (www.isNetworkError || www.isHttpError)
                    {
                        Debug.LogError(www.error + " url:" + www.url);
                        // Cleared on failure so the first response body is not parsed as a
                        // summary.
                        resultJson = string.Empty;
                    }
                    else
                    {
                        resultJson = www.downloadHandler.text;
                    }
                    www.Dispose();
                }

                if (!string.IsNullOrEmpty(resultJson))
                {
                    SummaryModel summary = null;
                    try
                    {
                        // Parse errors are swallowed; a null summary falls through to the cached
                        // copy.
                        summary = SimpleJson.SimpleJson.DeserializeObject<SummaryModel>(resultJson);
                    }
                    catch (System.Exception)
                    {
                    }
                    if (summary != null)
                    {
                        // Only JSON that parsed successfully is cached for later offline starts.
                        PlayerPrefs.SetString("summaryJson", resultJson);
                        MonoSingleton<GameManager>.Instance.SummaryInfo = summary;
                        isLoadFinish = true;
                        yield break;
                    }
                }                  
            }

            resultJson = PlayerPrefs.GetString("summaryJson", string.Empty);
            if (!string.IsNullOrEmpty(resultJson) && IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.IsNeedHotFix)
            {
                // This parse and the bundled one below are not wrapped in try/catch, so an
                // exception ends the coroutine before isLoadFinish is set.
                SummaryModel summary = SimpleJson.SimpleJson.DeserializeObject<SummaryModel>(resultJson);
                MonoSingleton<GameManager>.Instance.SummaryInfo = summary;
                isLoadFinish = true;
                yield break;
            }

            // The bundled copy is used whatever IsNeedHotFix is set to.
            resultJson = WJUtils.ReadStreamingAssetsFileAllText("summary.json");
            if (!string.IsNullOrEmpty(resultJson) )
            {
                SummaryModel summary = SimpleJson.SimpleJson.DeserializeObject<SummaryModel>(resultJson);
                MonoSingleton<GameManager>.Instance.SummaryInfo = summary;
                isLoadFinish = true;
                yield break;
            }

            // SummaryInfo is not assigned on this path.
            Debug.LogError("No Summary GameInfo!");
            isLoadFinish = true;
            yield break;
        }
    }
}
