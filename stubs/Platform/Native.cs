// Stands in for the native platform plugin behind WJUtils (the iOS/Android side: device facts, ads,
// billing, store, rating, sharing, notifications, dialogs). No device, ad, billing or store service is
// rebuilt. Every action is recorded in Calls. Billing answers unpaid: a purchase fails and a restore
// finds nothing (it ends with OK); only a test can play a store's other answer, with Answer. Ads never fill.
// Share sheets find no service. Device facts come from this machine; other queries answer "".
// Answers go back through the callback WJUtils registered, as JSON {"action":..,"result":..,"data":".."}.
// Dialogs wait for a user: a test answers as one with Answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using UnityEngine;

namespace Platform
{
    public static class Native
    {
        public struct Call
        {
            public int action;
            public int flag;
            public string jsonData;
        }

        // The protocol ids this side answers or a test plays (the same numbers as WJUtils' constants).
        public const int ALBUM_PATH = 5, UPLOAD_PHOTO_FACEBOOK = 8, INAPP_PURCHASE = 11, APP_VERSION = 15, DEVICE_MODEL = 18,
            DEVICE_TYPE = 22, DEVICE_ORIENTATION = 24, TEMPORARY_PATH = 25, IOS_CACHE_PATH = 27, LOCALE_COUNTRY_CODE = 39,
            SHARE_RESULT = 43, SHOW_ADS = 100, SHOW_ADS_FULLSCREEN = 106, PLAY_REWARD_VIDEO = 110, MOREGAME_DIALOG_CONTINUE = 117,
            RATING_PROMPT = 119, RATING_DO_RATING = 121, SHARE_PHOTO = 122, RICH_SHARE_PHOTO = 123, OS_VERSION = 126,
            OS_FULLNAME = 127, CHANNEL_NAME = 129, COMPASS_BI_DEVICE_TYPE = 130, DEVICE_UID = 131, NETWORK_TYPE = 132,
            IOS_DISPLAY_SCALE = 133, ADD_LOCAL_NOTIFICATION = 137, GAMECENTER_SUBMIT_SCORE = 141, ON_INTERSTITIAL_FAIL = 152,
            ON_MOREGAME_DIALOG_CLICKED = 156, ON_RATE_CLICKED = 157, ON_REWARD_VIDEO_START = 158, ON_REWARD_VIDEO_REWARD = 159,
            ON_REWARD_VIDEO_CLOSE = 160;
        public const int RESULT_NO = 0, RESULT_YES = 1, RESULT_OK = 2;
        const int IAP_FLAG_RESTORE = 1;

        public static readonly List<Call> Calls = new List<Call>();
        // The distribution channel this build reports ("" for none, e.g. "HUAWEI").
        public static string Channel = string.Empty;

        static Action<string> s_Callback;

        static Native() { Player.OnReset += () => { Calls.Clear(); Channel = string.Empty; s_Callback = null; }; }

        public static void SetCallback(Action<string> callback) { s_Callback = callback; }

        // The user's (or a service's) answer to an action, sent as the native side sends it.
        public static void Answer(int action, int result, string data = "")
        {
            string json = JsonSerializer.Serialize(new Dictionary<string, object> { { "action", action }, { "result", result }, { "data", data } });
            if (s_Callback != null) s_Callback(json);
        }

        public static void CallAction_Void(int action, string jsonData)
        {
            Calls.Add(new Call { action = action, jsonData = jsonData });
            if (action == SHOW_ADS_FULLSCREEN) Answer(ON_INTERSTITIAL_FAIL, RESULT_NO);
            else if (action == PLAY_REWARD_VIDEO) Answer(ON_REWARD_VIDEO_CLOSE, 0, Read(jsonData, "key"));
            else if (action == UPLOAD_PHOTO_FACEBOOK || action == SHARE_PHOTO || action == RICH_SHARE_PHOTO) Answer(SHARE_RESULT, RESULT_NO);
        }

        public static void CallAction_Void_Callback(int action, int flag, string jsonData)
        {
            Calls.Add(new Call { action = action, flag = flag, jsonData = jsonData });
            if (action != INAPP_PURCHASE) return;
            if (flag == IAP_FLAG_RESTORE) Answer(action, RESULT_OK);
            else Answer(action, RESULT_NO, Read(jsonData, "productId"));
        }

        public static string CallAction_Retstr(int action, string jsonData)
        {
            Calls.Add(new Call { action = action, jsonData = jsonData });
            switch (action)
            {
                case ALBUM_PATH: return Path.Combine(Application.persistentDataPath, "Album");
                case TEMPORARY_PATH:
                case IOS_CACHE_PATH: return Application.temporaryCachePath;
                case APP_VERSION: return Assembly.GetEntryAssembly().GetName().Version.ToString();
                case DEVICE_MODEL: return File.Exists("/sys/class/dmi/id/product_name") ? File.ReadAllText("/sys/class/dmi/id/product_name").Trim() : string.Empty;
                case DEVICE_TYPE:
                case COMPASS_BI_DEVICE_TYPE: return "Desktop";
                case DEVICE_ORIENTATION: return "0";
                case OS_VERSION: return Environment.OSVersion.Version.ToString(2);
                case OS_FULLNAME: return RuntimeInformation.OSDescription;
                case CHANNEL_NAME: return Channel;
                case DEVICE_UID: return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                case NETWORK_TYPE: return NetworkInterface.GetIsNetworkAvailable() ? "lan" : "none";
                case IOS_DISPLAY_SCALE: return "1";
                case LOCALE_COUNTRY_CODE: return RegionInfo.CurrentRegion.TwoLetterISORegionName == "IV" ? string.Empty : RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }
            return string.Empty;
        }

        static string Read(string jsonData, string key)
        {
            try
            {
                JsonElement value;
                return JsonDocument.Parse(jsonData).RootElement.TryGetProperty(key, out value) ? value.GetString() : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
