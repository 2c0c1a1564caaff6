/*
 * Gathers static helpers for the games and carries calls to the native platform layer. Outgoing
 * calls pass an action number and a JSON string to Platform.Native. Answers arrive through
 * Native_Callback on any thread, are queued under a lock, and are drained each frame on the main
 * thread by a coroutine on the hidden SharedInstance object; Dispatch turns each one into static
 * events and a per-action callback. State that lasts across launches sits in PlayerPrefs, and
 * state for one run sits on SharedInstance, which Shared creates on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using UnityEngine;

// Utilities for the games, and the bridge to the device's native platform: an action goes out through
// CallAction_*, and the platform's answers come back as JSON through Native_Callback, which queues them
// for the main thread; the SharedInstance pumps the queue every frame and raises the events.
public class WJUtils : MonoBehaviour
{
    /// <summary>
    /// Receives the action number the answer carries, its result code (one of the ACTION_RESULT_*
    /// values) and its data string.
    /// </summary>
    public delegate void OnActionCallbackDelegate(int action, int result, string jsonData);

    #region Native protocol
    /// <summary>
    /// These numbers travel across the bridge as the action, so each must match the native side's
    /// handler for it. In the calls shown here, RETSTR actions return their string at once through
    /// CallAction_Retstr, and the callback ones answer later through Native_Callback.
    /// </summary>
    public const int ACTION_VOID_OPENURL = 1;
    public const int ACTION_VOID_SENDMAIL = 2;
    public const int ACTION_VOID_CALLBACK_DIALOG_YESNO = 3;
    public const int ACTION_VOID_SHOWINFO = 4;
    public const int ACTION_RETSTR_GET_ALBUM_PATH = 5;
    public const int ACTION_VOID_RESCAN_ALBUM = 6;
    public const int ACTION_VOID_CALLBACK_DIALOG_OK = 7;
    public const int ACTION_VOID_UPLOAD_PHOTO_FACEBOOK = 8;
    public const int ACTION_VOID_DIALOG_SHOW_WAITING = 9;
    public const int ACTION_VOID_DIALOG_HIDE_WAITING = 10;
    public const int _ACTION_VOID_CALLBACK_INAPP_PURCHASE = 11;
    public const int ACTION_VOID_GAME_INIT_COMPLETE = 12;
    public const int ACTION_VOID_CONFIRM_QUIT = 13;
    public const int ACTION_VOID_RESCAN_MEDIA_FILE = 14;
    public const int ACTION_RETSTR_GET_THISAPP_VERSION_NAME = 15;
    public const int _ACTION_VOID_MOREGAME_SHOW_BUTTON = 16;
    public const int _ACTION_VOID_MOREGAME_HIDE_BUTTON = 17;
    public const int ACTION_RETSTR_GET_DEVICE_MODEL = 18;
    public const int ACTION_VOID_CALLBACK_DIALOG_3BUTTONS = 19;
    public const int ACTION_VOID_AWARD_SHOW_DIALOG = 20;
    public const int ACTION_VOID_CHARTBOOST = 21;
    public const int ACTION_RETSTR_GET_DEVICE_TYPE = 22;
    public const int ACTION_IOS_SAVEPHOTO_TO_ALBUM = 23;
    public const int ACTION_RETSTR_GET_DEVICE_ORIENTATION = 24;
    public const int ACTION_RETSTR_TEMPORARY_PATH = 25;
    public const int ACTION_VOID_UMENG = 26;
    public const int ACTION_RETSTR_IOS_CACHE_PATH = 27;
    public const int ACTION_VOID_CALLBACK_TALKING_START_RECORD = 28;
    public const int ACTION_VOID_TALKING_STOP_RECORD = 29;
    public const int ACTION_VOID_CALLBACK_TALKING_START_PLAY = 30;
    public const int ACTION_VOID_TALKING_STOP_PLAYING = 31;
    public const int ACTION_VOID_ADCOLONY_PLAY_VIDEO = 32;
    public const int ACTION_RETSTR_ADCOLONY_IS_READY = 33;
    public const int ACTION_RETSTR_GET_IDFA_ORIGINAL = 34;
    public const int ACTION_RETSTR_GET_IDFV_ORIGINAL = 35;
    public const int _ACTION_VOID_CALLBACK_SHOW_GDPR_DIALOG = 36;
    public const int _ACTION_VOID_GDPR_AD_STATUS = 37;
    public const int _ACTION_VOID_UI_IMPACT_FEEDBACK = 38;
    public const int _ACTION_RETSTR_LOCALE_COUNTRY_CODE = 39;
    public const int _ACTION_VOID_TORVILOR_CROSS_INTERSTITIAL = 40;
    public const int _ACTION_RETSTR_TORVILOR_ANDROID_NATIVE_VERSION = 41;
    public const int _ACTION_VOID_CHECK_IAP_PURCHASE_FINISH = 42;
    public const int ACTION_VOID_CALLBACK_SHARE_RESULT = 43;

    /// <summary>
    /// Result codes found in answers. Dispatch counts a restore success (3) like YES as a completed
    /// purchase.
    /// </summary>
    public const int ACTION_RESULT_NO = 0;
    public const int ACTION_RESULT_YES = 1;
    public const int ACTION_RESULT_OK = 2;
    public const int ACTION_RESULT_IAP_RESTORE_SUCCESS = 3;

    /// <summary>
    /// Passed unchanged into the ShowAds JSON. Negative values are sentinels: -1 centres
    /// horizontally or anchors to the bottom, and 0 means left, top or automatic size.
    /// </summary>
    public const int ADSIZE_BANNER = 0;
    public const int ADSIZE_IAB_MRECT = 1;
    public const int ADSIZE_IAB_BANNER = 2;
    public const int ADSIZE_IAB_LEADERBOARD = 3;
    public const int ADSIZE_BANNER_AUTO = 4;
    public const int ADPOS_X_LEFT = 0;
    public const int ADPOS_X_CENTER = -1;
    public const int ADPOS_Y_TOP = 0;
    public const int ADPOS_Y_BOTTOM = -1;
    public const int ADWH_AUTO = 0;
    public const int ADWH_FULLSCREEN = -1;

    /// <summary>
    /// Position and text-style values that ShowMoreGameButton sends unchanged.
    /// </summary>
    public const int MOREGAME_BUTTON_POS_X_RIGHT = -1;
    public const int MOREGAME_BUTTON_POS_Y_BOTTOM = -1;
    public const int MOREGAME_TEXT_HIDE = 0;
    public const int MOREGAME_TEXT_COLOR_WHITE = 1;
    public const int MOREGAME_TEXT_COLOR_BLACK = 2;

    /// <summary>
    /// Orientation codes as numbers the native side uses; no method in this class compares against
    /// them.
    /// </summary>
    public const int DEVICE_ORIENTATION_UNKNOWN = 0;
    public const int DEVICE_ORIENTATION_Portrait = 1;
    public const int DEVICE_ORIENTATION_PortraitUpsideDown = 2;
    public const int DEVICE_ORIENTATION_LandscapeLeft = 3;
    public const int DEVICE_ORIENTATION_LandscapeRight = 4;
    public const int DEVICE_ORIENTATION_FACEUP = 5;
    public const int DEVICE_ORIENTATION_FACEDOWN = 6;

    // The actions Lua is not handed, then the events the native side raises.
    const int ACTION_VOID_SHOW_ADS = 100, ACTION_VOID_HIDE_ADS = 101, ACTION_VOID_REMOVE_ADS = 102,
        ACTION_RETSTR_IS_ADS_REALLY_VISIBLE = 103, ACTION_RETSTR_GET_ADS_REAL_SIZE = 104,
        ACTION_VOID_PREPARE_ADS_FULLSCREEN = 105, ACTION_VOID_SHOW_ADS_FULLSCREEN = 106, ACTION_RETSTR_IS_INTERSTITIAL_READY = 107,
        ACTION_VOID_CHARTBOOST_PARENT_CONTROL_PASS = 108, ACTION_RETSTR_IS_REWARD_VIDEO_READY = 109,
        ACTION_VOID_PLAY_REWARD_VIDEO = 110, ACTION_RETSTR_IS_OFFERWALL_READY = 111, ACTION_VOID_SHOW_OFFERWALL = 112,
        ACTION_VOID_CHECK_OFFERWALL_REWARD = 113;
    /// <summary>
    /// Like the block above, these stay private, so only the wrappers below send them.
    /// </summary>
    const int ACTION_VOID_MOREGAME_UPDATE_DATA = 114, ACTION_VOID_MOREGAME_SHOW_DIALOG = 115,
        ACTION_RETSTR_MOREGAME_IS_ENABLED = 116, ACTION_VOID_MOREGAME_DIALOG_CONTINUE = 117;
    const int ACTION_VOID_RATING_CHECK_ON_STARTUP = 118, ACTION_VOID_RATING_PROMPT = 119, ACTION_VOID_RATING_FIRST_TIME = 120,
        ACTION_VOID_RATING_DO_RATING = 121;
    const int ACTION_VOID_SHARE_PHOTO = 122, ACTION_VOID_RICH_SHARE_PHOTO = 123,
        ACTION_VOID_CALLBACK_FOR_PARENT_DIALOG = 124, ACTION_VOID_CALLBACK_AR_CAMERA = 125;
    const int ACTION_RETSTR_OS_VERSION = 126, ACTION_RETSTR_OS_FULLNAME = 127, ACTION_RETSTR_PLATFORM_STORE_NAME = 128,
        ACTION_RETSTR_CHANNEL_NAME = 129, ACTION_RETSTR_COMPASS_BI_DEVICE_TYPE = 130, ACTION_RETSTR_DEVICE_UID = 131,
        ACTION_RETSTR_NETWORK_TYPE = 132, ACTION_RETSTR_IOS_DISPLAY_SCALE = 133;
    const int ACTION_VOID_REGISTER_NOTIFICATION = 134, ACTION_VOID_CLEAR_LOCAL_NOTIFICATIONS = 135,
        ACTION_VOID_ADD_COMMON_LOCAL_NOTIFICATIONS = 136, ACTION_VOID_ADD_LOCAL_NOTIFICATION = 137;
    const int ACTION_VOID_GAMECENTER_LOGIN = 138, ACTION_VOID_GAMECENTER_SHOW_LEADERBOARD = 139,
        ACTION_VOID_GAMECENTER_SHOW_ACHIEVEMENT = 140, ACTION_VOID_GAMECENTER_SUBMIT_SCORE = 141,
        ACTION_VOID_GAMECENTER_SUBMIT_ACHIEVEMENT = 142;
    const int ACTION_VOID_SYNC_IAP_PLIST = 143, ACTION_VOID_SYNC_HUAWEI_STORE_PLIST = 144,
        ACTION_VOID_HUAWEI_GIFT_CODE = 145, ACTION_VOID_HUAWEI_SHOW_SIGNIN_BUTTON = 146, ACTION_VOID_HUAWEI_HIDE_SIGNIN_BUTTON = 147;
    /// <summary>
    /// These numbers arrive only as the action field of answers; Dispatch switches on them to raise
    /// the matching static events.
    /// </summary>
    const int ON_INTERSTITIAL_START = 150, ON_INTERSTITIAL_STOP = 151, ON_INTERSTITIAL_FAIL = 152, ON_ADS_CLICK = 153,
        ON_CHARTBOOST_PARENT_CONTROL = 154, ON_MOREGAME_BUTTON_CLICKED = 155, ON_MOREGAME_DIALOG_CLICKED = 156,
        ON_RATE_CLICKED = 157, ON_REWARD_VIDEO_START = 158, ON_REWARD_VIDEO_REWARD = 159, ON_REWARD_VIDEO_CLOSE = 160,
        ON_OFFERWALL = 161, ON_SUBSCRIPTION = 162, ON_HUAWEI_GIFT_CODE_SUCCESS = 163;
    // The flag of an in-app purchase action: buy, or restore what was bought.
    const int IAP_FLAG_PURCHASE = 0, IAP_FLAG_RESTORE = 1;
    #endregion

    /// <summary>
    /// Set to 1 on the first Start and never cleared here, so only a fresh install sees it missing.
    /// </summary>
    const string KEY_INSTALLED = "WJUtils_Installed";
    const string KEY_ADS_REMOVED = "WJUtils_AdsRemoved";
    const string KEY_IAP_DISABLED = "WJUtils_IapDisabled";
    /// <summary>
    /// A prefix: the product id is appended, so each product gets its own key.
    /// </summary>
    const string KEY_IAP_PURCHASED = "WJUtils_IapPurchased_";
    /// <summary>
    /// One string holding the unlocked names joined by newlines.
    /// </summary>
    const string KEY_GET_FREE_UNLOCKED = "WJUtils_GetFreeUnlocked";
    /// <summary>
    /// Seconds of unscaled time that CanClick requires between accepted clicks.
    /// </summary>
    const float CLICK_INTERVAL = 0.5f;
    /// <summary>
    /// NGUI keeps this many units over the screen height; it is the factor in Pixel2Ngui and
    /// Ngui2Pixel.
    /// </summary>
    const float NGUI_SCREEN_HEIGHT = 768f;

    /// <summary>
    /// Set only by Start. A destroyed instance compares as null in Unity, and Start then builds a
    /// new one.
    /// </summary>
    public static WJUtils SharedInstance { get; private set; }
    public static bool s_started = false;
    /// <summary>
    /// When true, OnPurchased also removes ads after any successful purchase or restore.
    /// </summary>
    public static bool s_removeAdsByPurchaseAnything = true;
    /// <summary>
    /// Plain delegate fields rather than events, so assigning one replaces every handler set
    /// before.
    /// </summary>
    public static OnActionCallbackDelegate OnSubscription;
    public static OnActionCallbackDelegate OnIapFail;
    public static OnActionCallbackDelegate OnHuaWeiGiftCodeSuccessed;

    public static event Action<string> OnInAppPurchaseRetrySuccess;
    public static event Action OnChartboostParentControlCallback;
    public static event Action onInterstitialStart;
    public static event Action onInterstitialStop;
    public static event Action onInterstitialFail;
    public static event Action onAdsClick;
    public static event Action OnMoreGameButtonClickedCallback;
    public static event Action OnMoreGameDialogClickedCallback;
    public static event Action OnRateClickedCallback;
    public static event Action<string, int> OnGetFreeRewardVideoCallback;
    public static event Action<string, int> OnGetFreeRewardVideoClose;
    public static event Action<string, int> OnGetFreeRewardVideoStart;
    public static event Action<int> OnOfferwallCallback;
    public static event Action OnShowGDPRDialog;
    public static event Action<int> OnShareResultCallback;

    /// <summary>
    /// Field names match the JSON keys the native side sends. data starts empty, so an answer
    /// without it does not hand handlers a null.
    /// </summary>
    class NativeAnswer
    {
        public int action;
        public int result;
        public string data = string.Empty;
    }

    /// <summary>
    /// Shared between native threads, which enqueue, and the main thread, which dequeues; every
    /// access takes the lock on this queue.
    /// </summary>
    static readonly Queue<string> s_nativeCallbacks = new Queue<string>();
    /// <summary>
    /// 360 entries, one for each whole degree from 0 to 359.
    /// </summary>
    static readonly float[] s_sinTable = Enumerable.Range(0, 360).Select(i => (float)Math.Sin(i * Math.PI / 180)).ToArray();

    // What one run of the app keeps: it lives on the SharedInstance, so a new run starts afresh.
    readonly Dictionary<int, OnActionCallbackDelegate> m_actionCallbacks = new Dictionary<int, OnActionCallbackDelegate>();
    /// <summary>
    /// True only on the first launch after install, read once in Start.
    /// </summary>
    bool m_firstRunAfterInstall;
    /// <summary>
    /// Negative infinity makes the first CanClick pass whatever the time.
    /// </summary>
    float m_lastClickTime = float.NegativeInfinity;
    /// <summary>
    /// 0 until SetTorvilorNativeAndroidVersion reads a number; an unparsable answer leaves it 0.
    /// </summary>
    int m_torvilorNativeAndroidVersion;
    /// <summary>
    /// What was last requested, not whether a banner is actually shown.
    /// </summary>
    bool m_adsVisible;
    bool m_moreGameDialogClickCallbackEnabled;
    bool m_rateClickCallbackEnabled;
    string m_lastRewardVideoLockKey = string.Empty;
    /// <summary>
    /// null until a store plist is synced.
    /// </summary>
    List<object> m_productInfoList;
    /// <summary>
    /// Owned here: each replacement destroys the previous texture.
    /// </summary>
    Texture2D m_lastScreenshot;
    /// <summary>
    /// Templates kept hidden except during CaptureScreenWithWaterMark3D; destroyed ones are pruned
    /// there.
    /// </summary>
    readonly List<GameObject> m_watermarks = new List<GameObject>();

    /// <summary>
    /// Calls Start on every read, so callers always get a live instance, creating it the first
    /// time.
    /// </summary>
    static WJUtils Shared
    {
        get
        {
            Start();
            return SharedInstance;
        }
    }

    #region Native bridge
    public static void Start()
    {
        // Unity's bool test is false for a destroyed object too, so a destroyed instance is
        // rebuilt rather than reused.
        if (SharedInstance)
        {
            return;
        }
        GameObject go = new GameObject("WJUtils");
        // Survives scene loads, so the pump coroutine and the registered callbacks keep running.
        DontDestroyOnLoad(go);
        SharedInstance = go.AddComponent<WJUtils>();
        // Drops answers queued before this instance existed, so a rebuilt instance does not
        // dispatch leftovers.
        lock (s_nativeCallbacks)
        {
            s_nativeCallbacks.Clear();
        }
        // Registered before the pump starts. Answers arriving earlier simply wait in the queue.
        Platform.Native.SetCallback(Native_Callback);
        // The read comes before the write. On first launch the key is missing and defaults to 0,
        // giving true; it is then set and saved, so later launches read 1.
        SharedInstance.m_firstRunAfterInstall = PlayerPrefs.GetInt(KEY_INSTALLED, 0) == 0;
        PlayerPrefs.SetInt(KEY_INSTALLED, 1);
        PlayerPrefs.Save();
        // The coroutine lives on the instance, so it stops if that object is destroyed.
        SharedInstance.StartCoroutine(PumpNativeCallbacks());
        s_started = true;
    }

    static IEnumerator PumpNativeCallbacks()
    {
        while (true)
        {
            // Yields first, so the first answers are dispatched a frame after Start.
            yield return null;
            // Drains the whole queue once per frame.
            LateUpdate();
        }
    }

    // Dispatches the answers the native side has sent, on the main thread.
    public static void LateUpdate()
    {
        // Takes one answer at a time under the lock and dispatches outside it, so native threads
        // are not blocked while handlers run. Answers queued during a dispatch are handled in the
        // same pass.
        while (true)
        {
            string jsonData;
            lock (s_nativeCallbacks)
            {
                if (s_nativeCallbacks.Count == 0)
                {
                    return;
                }
                jsonData = s_nativeCallbacks.Dequeue();
            }
            // One failing answer is logged, and the rest of the queue is still dispatched.
            try
            {
                Dispatch(jsonData);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    /// <summary>
    /// Copies the string into unmanaged ANSI memory; the caller must free it with ReleaseAnsi.
    /// </summary>
    public static IntPtr CreateAnsi(string s)
    {
        return Marshal.StringToHGlobalAnsi(s);
    }

    public static void ReleaseAnsi(IntPtr ptr)
    {
        Marshal.FreeHGlobal(ptr);
    }

    /// <summary>
    /// Copies unmanaged ANSI text up to its terminating zero into a managed string.
    /// </summary>
    public static string AnsiToStr(IntPtr ptr)
    {
        return Marshal.PtrToStringAnsi(ptr);
    }

    public static void CallAction_Void(int action, string jsonData = "")
    {
        // Start makes sure the bridge and its callback exist before the first call goes out.
        Start();
        Platform.Native.CallAction_Void(action, jsonData);
    }

    public static void CallAction_Void_Callback(int action, int flag, string jsonData = "", OnActionCallbackDelegate GetResult = null)
    {
        // One callback per action number: a later call replaces the earlier one, and a null
        // GetResult clears it. The entry stays after an answer, so later answers for the same
        // action call it again. Reading Shared also runs Start.
        Shared.m_actionCallbacks[action] = GetResult;
        Platform.Native.CallAction_Void_Callback(action, flag, jsonData);
    }

    public static string CallAction_Retstr(int action, string jsonData = "")
    {
        Start();
        // Synchronous: the native side's string comes back directly, without passing through the
        // queue.
        return Platform.Native.CallAction_Retstr(action, jsonData);
    }

    // The native side's answer: {"action":..,"result":..,"data":".."}, from any thread.
    public static void Native_Callback(string jsonData)
    {
        // Only enqueues. Parsing and handlers run later on the main thread, where Unity objects
        // may be touched.
        lock (s_nativeCallbacks)
        {
            s_nativeCallbacks.Enqueue(jsonData);
        }
    }

    static void Dispatch(string jsonData)
    {
        NativeAnswer answer = SimpleJson.SimpleJson.DeserializeObject<NativeAnswer>(jsonData);
        // The switch raises the built-in events first; the per-action callback below then also
        // runs, so one answer can do both.
        switch (answer.action)
        {
            case _ACTION_VOID_CALLBACK_INAPP_PURCHASE:
                // YES or a restore success records the product id carried in data. NO raises
                // OnIapFail, and other codes such as OK do neither here.
                if (answer.result == ACTION_RESULT_YES || answer.result == ACTION_RESULT_IAP_RESTORE_SUCCESS)
                {
                    OnPurchased(answer.data);
                }
                else if (answer.result == ACTION_RESULT_NO && OnIapFail != null)
                {
                    OnIapFail(answer.action, answer.result, answer.data);
                }
                break;
            case _ACTION_VOID_CHECK_IAP_PURCHASE_FINISH:
                // The retry path also needs a product id in data; an empty one is ignored.
                if ((answer.result == ACTION_RESULT_YES || answer.result == ACTION_RESULT_IAP_RESTORE_SUCCESS) && !string.IsNullOrEmpty(answer.data))
                {
                    OnPurchased(answer.data);
                    OnInAppPurchaseRetrySuccess?.Invoke(answer.data);
                }
                break;
            case ON_SUBSCRIPTION:
                OnSubscription?.Invoke(answer.action, answer.result, answer.data);
                break;
            case ON_HUAWEI_GIFT_CODE_SUCCESS:
                OnHuaWeiGiftCodeSuccessed?.Invoke(answer.action, answer.result, answer.data);
                break;
            case ON_CHARTBOOST_PARENT_CONTROL:
                OnChartboostParentControlCallback?.Invoke();
                break;
            case ON_INTERSTITIAL_START:
                onInterstitialStart?.Invoke();
                break;
            case ON_INTERSTITIAL_STOP:
                onInterstitialStop?.Invoke();
                break;
            case ON_INTERSTITIAL_FAIL:
                onInterstitialFail?.Invoke();
                break;
            case ON_ADS_CLICK:
                onAdsClick?.Invoke();
                break;
            case ON_MOREGAME_BUTTON_CLICKED:
                OnMoreGameButtonClickedCallback?.Invoke();
                break;
            case ON_MOREGAME_DIALOG_CLICKED:
                // With the callback disabled, the dialog click continues at once without asking
                // the game.
                if (Shared.m_moreGameDialogClickCallbackEnabled)
                {
                    OnMoreGameDialogClickedCallback?.Invoke();
                }
                else
                {
                    MoreGameDialogClickContinue();
                }
                break;
            case ON_RATE_CLICKED:
                if (Shared.m_rateClickCallbackEnabled)
                {
                    OnRateClickedCallback?.Invoke();
                }
                else
                {
                    RateDoRating();
                }
                break;
            case ON_REWARD_VIDEO_START:
                OnGetFreeRewardVideoStart?.Invoke(answer.data, answer.result);
                break;
            case ON_REWARD_VIDEO_REWARD:
                OnGetFreeRewardVideoCallback?.Invoke(answer.data, answer.result);
                break;
            case ON_REWARD_VIDEO_CLOSE:
                OnGetFreeRewardVideoClose?.Invoke(answer.data, answer.result);
                break;
            case ON_OFFERWALL:
                OnOfferwallCallback?.Invoke(answer.result);
                break;
            case _ACTION_VOID_CALLBACK_SHOW_GDPR_DIALOG:
                OnShowGDPRDialog?.Invoke();
                break;
            case ACTION_VOID_CALLBACK_SHARE_RESULT:
                OnShareResultCallback?.Invoke(answer.result);
                break;
        }
        OnActionCallbackDelegate callback;
        // Runs after the built-in handling, so a purchase callback already sees IsInAppPurchased
        // as true for its product.
        if (Shared.m_actionCallbacks.TryGetValue(answer.action, out callback) && callback != null)
        {
            callback(answer.action, answer.result, answer.data);
        }
    }

    static string ToJson(params object[] keyValues)
    {
        Dictionary<string, object> json = new Dictionary<string, object>();
        // Arguments pair up as key, value; a trailing key without a value is dropped, and a
        // repeated key keeps its last value. ToJson("x", 1, "y", 2) gives {"x":1,"y":2}. Keys must
        // be strings, since the cast fails otherwise.
        for (int i = 0; i + 1 < keyValues.Length; i += 2)
        {
            json[(string)keyValues[i]] = keyValues[i + 1];
        }
        return SimpleJson.SimpleJson.SerializeObject(json);
    }

    static bool CallAction_RetBool(int action, string jsonData = "")
    {
        // Only the exact answer "1" counts as true; an empty or other answer is false.
        return CallAction_Retstr(action, jsonData) == "1";
    }
    #endregion

    #region General
    public static bool IsFirstRunAfterInstall()
    {
        return Shared.m_firstRunAfterInstall;
    }

    public static string GetSystemYMDHMS()
    {
        // Local time, fields joined by commas without zero padding.
        DateTime now = DateTime.Now;
        return GetSystemYMD() + "," + now.Hour + "," + now.Minute + "," + now.Second;
    }

    public static string GetSystemYMD()
    {
        DateTime now = DateTime.Now;
        return now.Year + "," + now.Month + "," + now.Day;
    }

    // 0 .. n-1
    public static int RandomInt(int n)
    {
        // Unity's integer Range excludes the upper bound, so n must be positive to get a range.
        return UnityEngine.Random.Range(0, n);
    }

    // False for a click that follows the last accepted one too closely.
    public static bool CanClick()
    {
        WJUtils shared = Shared;
        // Rejected clicks do not move the window. If a click is accepted at 10.0, one at 10.3 is
        // refused and one at 10.5 is accepted.
        if (Time.unscaledTime - shared.m_lastClickTime < CLICK_INTERVAL)
        {
            return false;
        }
        shared.m_lastClickTime = Time.unscaledTime;
        return true;
    }

    public static string Md5(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            // The hash bytes as 32 lowercase hex digits with the dashes removed.
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty).ToLowerInvariant();
        }
    }

    public static void SetTorvilorNativeAndroidVersion()
    {
        // TryParse writes 0 on failure, which IsUseNewAndroidAdRule reads as no version.
        int.TryParse(CallAction_Retstr(_ACTION_RETSTR_TORVILOR_ANDROID_NATIVE_VERSION), out Shared.m_torvilorNativeAndroidVersion);
    }

    // Natives that report their version follow the new ad rule.
    public static bool IsUseNewAndroidAdRule()
    {
        return Application.platform == RuntimePlatform.Android && Shared.m_torvilorNativeAndroidVersion > 0;
    }
    #endregion

    #region Parsing and units
    // "(x, y, z)", "{x, y}" or "x,y,z"; missing or unreadable parts are 0.
    static float[] ParseFloats(string text, int count)
    {
        // Brackets and spaces are trimmed only at the ends. For "(1.5, 2, x)" with count 3 the
        // result is [1.5, 2, 0]. Invariant culture keeps "." as the decimal point on every device
        // locale.
        string[] parts = (text ?? string.Empty).Trim('(', ')', '{', '}', ' ').Split(',');
        float[] values = new float[count];
        for (int i = 0; i < count && i < parts.Length; i++)
        {
            float.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]);
        }
        return values;
    }

    public static Vector3 ParsePositionString(string position)
    {
        return ParseVector3String(position);
    }

    public static Vector3 ParseVector3String(string vector)
    {
        float[] v = ParseFloats(vector, 3);
        return new Vector3(v[0], v[1], v[2]);
    }

    public static Vector2 ParseVector2String(string vector)
    {
        float[] v = ParseFloats(vector, 2);
        return new Vector2(v[0], v[1]);
    }

    // NGUI's root keeps the screen 768 units high.
    public static float Pixel2Ngui(float pixel)
    {
        // With Screen.height 1536, 100 pixels become 50 units; Ngui2Pixel reverses this.
        return pixel * NGUI_SCREEN_HEIGHT / Screen.height;
    }

    public static float Ngui2Pixel(float ngui)
    {
        return ngui * Screen.height / NGUI_SCREEN_HEIGHT;
    }

    // Screen.dpi is 0 where the device doesn't tell; a dp is a pixel at 160 dpi.
    static float Dpi()
    {
        return Screen.dpi > 0f ? Screen.dpi : 160f;
    }

    public static float Dp2Pixel(float dp)
    {
        // At 320 dpi, 10 dp become 20 pixels; at the fallback of 160 dpi, a dp is one pixel.
        return dp * Dpi() / 160f;
    }

    public static float Pixel2Dp(float pixel)
    {
        return pixel * 160f / Dpi();
    }
    #endregion

    #region Maths, geometry and colour
    public static float Clamp(float value, float min, float max)
    {
        return Mathf.Clamp(value, min, max);
    }

    public static float Sqrt(float value)
    {
        return Mathf.Sqrt(value);
    }

    // Table lookups to the nearest whole degree.
    public static float HighPerformanceSin(float degree)
    {
        // Rounds to the nearest degree, with midpoints going to the even number. C#'s % keeps the
        // sign, so -30 stays -30 and is moved to 330. 89.6 rounds to 90 and gives 1.
        int i = (int)Math.Round(degree) % 360;
        return s_sinTable[i < 0 ? i + 360 : i];
    }

    public static float HighPerformanceCos(float degree)
    {
        // The cosine is the sine 90 degrees further on.
        return HighPerformanceSin(degree + 90f);
    }

    // The point of the segment a-b closest to point.
    public static Vector3 ClosestPointOnLine(Vector3 a, Vector3 b, Vector3 point)
    {
        Vector3 ab = b - a;
        float length2 = ab.sqrMagnitude;
        // A zero-length segment has no direction, so its single point is the answer.
        if (length2 == 0f)
        {
            return a;
        }
        // The projection parameter is clamped to 0..1 to stay on the segment. For a (0,0,0), b
        // (10,0,0): point (4,3,0) gives 0.4, so (4,0,0); point (-2,1,0) clamps to 0, so a.
        return a + ab * Mathf.Clamp01(Vector3.Dot(point - a, ab) / length2);
    }

    public static bool IsPointInPoly(Vector2 point, Vector2[] poly)
    {
        bool inside = false;
        // Even-odd rule: each edge crossing a ray to the right of the point flips inside. j trails
        // i, so the last-to-first edge closes the polygon, and an empty array stays false.
        for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
        {
            // The first test guarantees the edge's y values differ, so the division below never
            // divides by zero.
            if ((poly[i].y > point.y) != (poly[j].y > point.y)
                && point.x < (poly[j].x - poly[i].x) * (point.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x)
            {
                inside = !inside;
            }
        }
        return inside;
    }

    public static bool IsPointOnLine(Vector2 point, Vector2 a, Vector2 b, float tolerance)
    {
        // The Vector2 arguments widen to Vector3 with z 0, so the distance is planar.
        return Vector3.Distance(ClosestPointOnLine(a, b, point), point) <= tolerance;
    }

    // Where the segments a1-a2 and b1-b2 cross; false when they don't (or are parallel).
    public static bool CalcLineIntersection(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, out Vector2 intersection)
    {
        intersection = Vector2.zero;
        Vector2 r = a2 - a1;
        Vector2 s = b2 - b1;
        // The cross product of the two directions. Near zero means parallel, collinear or a
        // zero-length segment, and all of these report no crossing.
        float denominator = r.x * s.y - r.y * s.x;
        if (Mathf.Abs(denominator) < 1e-6f)
        {
            return false;
        }
        Vector2 q = b1 - a1;
        float t = (q.x * s.y - q.y * s.x) / denominator;
        // t runs along a and u along b; both must lie in 0..1, endpoints included. For a
        // (0,0)-(2,0) and b (1,-1)-(1,1), the denominator is 4 and t = u = 0.5, giving (1,0).
        float u = (q.x * r.y - q.y * r.x) / denominator;
        if (t < 0f || t > 1f || u < 0f || u > 1f)
        {
            return false;
        }
        intersection = a1 + r * t;
        return true;
    }

    // Drops the points within tolerance of the previous one and those within tolerance of the
    // line between their neighbours.
    public static Vector2[] OptimizePolygon(Vector2[] poly, float tolerance)
    {
        List<Vector2> points = new List<Vector2>();
        foreach (Vector2 p in poly)
        {
            // Compares against the last kept point, not the previous input, so a run of tiny steps
            // collapses until the distance from the kept point passes tolerance.
            if (points.Count == 0 || (p - points[points.Count - 1]).magnitude > tolerance)
            {
                points.Add(p);
            }
        }
        // Walks backwards so removals do not shift points not yet visited. The first and last
        // points are always kept, and each test uses the current neighbours. With (0,0), (1,0.05),
        // (2,0) and tolerance 0.1, the middle point goes.
        for (int i = points.Count - 2; i >= 1; i--)
        {
            if (IsPointOnLine(points[i], points[i - 1], points[i + 1], tolerance))
            {
                points.RemoveAt(i);
            }
        }
        return points.ToArray();
    }

    // Degrees between the two directions, 0 to 180.
    public static float CalcIncludedAngle(Vector2 from, Vector2 to)
    {
        // Unsigned, so turning left and right by the same amount give the same value.
        return Vector2.Angle(from, to);
    }

    // hue 0..1 at full saturation and value.
    public static Color Hue2RGB(float hue)
    {
        // Wraps hue into 0..1, so 1.25 acts as 0.25 and -0.25 as 0.75, then splits it into six
        // sectors. For 0.25, h is 1.5, sector 1 with f 0.5, giving (0.5, 1, 0).
        float h = (hue - Mathf.FloorToInt(hue)) * 6f;
        int sector = (int)h;
        float f = h - sector;
        switch (sector)
        {
            case 0: return new Color(1f, f, 0f);
            case 1: return new Color(1f - f, 1f, 0f);
            case 2: return new Color(0f, 1f, f);
            case 3: return new Color(0f, 1f - f, 1f);
            case 4: return new Color(f, 0f, 1f);
            default: return new Color(1f, 0f, 1f - f);
        }
    }

    public static float RGB2Hue(Color color)
    {
        float max = Mathf.Max(color.r, Mathf.Max(color.g, color.b));
        float delta = max - Mathf.Min(color.r, Mathf.Min(color.g, color.b));
        // Greys have no hue and report 0.
        if (delta <= 0f)
        {
            return 0f;
        }
        float h;
        // Each branch places the hue relative to the strongest channel. For (0.5, 1, 0) green
        // leads with delta 1, so (0 - 0.5) + 2 = 1.5, and divided by 6 that is 0.25, the inverse
        // of Hue2RGB. A red-led negative value wraps by adding 1.
        if (max == color.r)
        {
            h = (color.g - color.b) / delta;
        }
        else if (max == color.g)
        {
            h = (color.b - color.r) / delta + 2f;
        }
        else
        {
            h = (color.r - color.g) / delta + 4f;
        }
        h /= 6f;
        return h < 0f ? h + 1f : h;
    }
    #endregion

    #region Scene graph
    // A direct child of go with that name.
    public static GameObject FindGameObjectByName(GameObject go, string findName)
    {
        if (!go)
        {
            return null;
        }
        // Only direct children are checked, in sibling order, so the first match wins.
        foreach (Transform child in go.transform)
        {
            if (child.name == findName)
            {
                return child.gameObject;
            }
        }
        return null;
    }

    public static GameObject FindGameObjectByNameInAllChildren(GameObject go, string findName)
    {
        if (!go)
        {
            return null;
        }
        foreach (Transform child in go.transform)
        {
            if (child.name == findName)
            {
                return child.gameObject;
            }
            // Depth first: a child's whole subtree is searched before its later siblings, so a
            // deeper match can win over a sibling further on.
            GameObject found = FindGameObjectByNameInAllChildren(child.gameObject, findName);
            if (found)
            {
                return found;
            }
        }
        return null;
    }

    public static T FindComponent<T>(GameObject go, string childName) where T : Component
    {
        GameObject child = FindGameObjectByName(go, childName);
        return child ? child.GetComponent<T>() : null;
    }

    public static GameObject AddChild(GameObject parentGO, GameObject childGO, bool worldPositionStays = false)
    {
        // With worldPositionStays false the local position, rotation and scale are kept under the
        // new parent. A null parent moves the object to the scene root.
        childGO.transform.SetParent(parentGO ? parentGO.transform : null, worldPositionStays);
        return childGO;
    }

    public static GameObject InstantiatePrefab(string resourcesPath)
    {
        // The path is relative to a Resources folder and has no extension; a missing asset gives
        // null.
        GameObject prefab = Resources.Load<GameObject>(resourcesPath);
        if (!prefab)
        {
            return null;
        }
        GameObject go = (GameObject)Instantiate(prefab);
        // Replaces the "(Clone)" suffix Unity adds, so name lookups find the prefab's name.
        go.name = prefab.name;
        return go;
    }

    public static GameObject InstantiatePrefab(string resourcesPath, GameObject parent)
    {
        GameObject go = InstantiatePrefab(resourcesPath);
        return go ? AddChild(parent, go) : null;
    }

    public static GameObject InstantiatePrefab(string resourcesPath, Vector3 position, Quaternion quaternion, GameObject parent)
    {
        GameObject go = InstantiatePrefab(resourcesPath, parent);
        if (go)
        {
            // Local values, relative to the parent just set.
            go.transform.localPosition = position;
            go.transform.localRotation = quaternion;
        }
        return go;
    }
    #endregion

    #region Cameras, colliders and raycasts
    // The first camera that renders the object's layer.
    public static Camera QueryCamera(GameObject go)
    {
        if (!go)
        {
            return null;
        }
        // Camera.allCameras lists the enabled cameras, so when several render the layer the first
        // in that list wins.
        foreach (Camera camera in Camera.allCameras)
        {
            // The layer's bit in the culling mask; layer 5 tests bit 32.
            if ((camera.cullingMask & (1 << go.layer)) != 0)
            {
                return camera;
            }
        }
        return null;
    }

    public static Vector3 QueryPositionInScreen(GameObject go, Camera camera = null)
    {
        if (!camera)
        {
            camera = QueryCamera(go);
        }
        // With no camera the result is zero. The z of a real result is depth from the camera.
        return camera ? camera.WorldToScreenPoint(go.transform.position) : Vector3.zero;
    }

    public static float QueryDistanceInScreen(GameObject a, GameObject b)
    {
        // Drops z, so only the on-screen separation counts.
        return ((Vector2)(QueryPositionInScreen(a) - QueryPositionInScreen(b))).magnitude;
    }

    // The nearest hit under the screen point, or the far end of the ray when nothing is hit.
    public static Vector3 ScreenPointRaycastClosestPoint(Vector3 screenPoint, Camera camera)
    {
        Ray ray = camera.ScreenPointToRay(screenPoint);
        RaycastHit hit;
        // Casts with unlimited length against the default layers; with no hit, the far clip plane
        // gives the end point.
        return Physics.Raycast(ray, out hit) ? hit.point : ray.GetPoint(camera.farClipPlane);
    }

    // The world box around every collider under the object.
    public static Bounds CalcGamaObjectBoundsInWorld(GameObject go)
    {
        // Only active objects are searched, since inactive ones are not included here.
        Collider[] colliders = go.GetComponentsInChildren<Collider>();
        if (colliders.Length == 0)
        {
            // Without colliders the box is empty and sits at the object's position.
            return new Bounds(go.transform.position, Vector3.zero);
        }
        // Seeded with the first collider's box so the result does not also stretch to the world
        // origin.
        Bounds bounds = colliders[0].bounds;
        foreach (Collider collider in colliders)
        {
            // Taking both corners of each box covers the whole box.
            bounds.Encapsulate(collider.bounds.min);
            bounds.Encapsulate(collider.bounds.max);
        }
        return bounds;
    }

    // The layer mask of the named layers; unknown names are skipped.
    public static int CalcLayer(params string[] layerNames)
    {
        // NameToLayer gives -1 for an unknown name, which is skipped. Layers 4 and 5 together give
        // mask 48.
        int mask = 0;
        foreach (string layerName in layerNames)
        {
            int layer = LayerMask.NameToLayer(layerName);
            if (layer >= 0)
            {
                mask |= 1 << layer;
            }
        }
        return mask;
    }

    // One MeshCollider on target made of the meshes of the MeshColliders under source, which are disabled.
    public static void CombineMeshCollidersToTarget(GameObject source, GameObject target)
    {
        List<Vector3> vertices = new List<Vector3>();
        List<int> triangles = new List<int>();
        // Vertices are moved into the target's local space, because a MeshCollider reads its mesh
        // in its own transform's space.
        Matrix4x4 toTarget = target.transform.worldToLocalMatrix;
        foreach (MeshCollider collider in source.GetComponentsInChildren<MeshCollider>())
        {
            // Skips colliders with no mesh and the target's own collider, so a second run does not
            // fold the old combined mesh back in.
            if (!collider.sharedMesh || collider.gameObject == target)
            {
                continue;
            }
            // Local to world for the source, then world to the target's local space.
            Matrix4x4 m = toTarget * collider.transform.localToWorldMatrix;
            // Shifts each mesh's indices past the vertices already added: if the first mesh had 24
            // vertices, the second mesh's index 0 becomes 24.
            int offset = vertices.Count;
            foreach (Vector3 v in collider.sharedMesh.vertices)
            {
                vertices.Add(m.MultiplyPoint3x4(v));
            }
            foreach (int t in collider.sharedMesh.triangles)
            {
                triangles.Add(offset + t);
            }
            // Sources are switched off, so only the combined collider takes hits.
            collider.enabled = false;
        }
        Mesh mesh = new Mesh();
        mesh.vertices = vertices.ToArray();
        mesh.triangles = triangles.ToArray();
        // Reuses an existing MeshCollider on the target and only adds one when none exists.
        MeshCollider combined = target.GetComponent<MeshCollider>();
        if (!combined)
        {
            combined = target.AddComponent<MeshCollider>();
        }
        combined.sharedMesh = mesh;
    }

    // Whether the ray through the screen point hits the object's collider: the nearest hit must be it,
    // or, withoutUI, any hit along the ray (what lies in front, such as UI, does not block).
    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, out RaycastHit hit, bool withoutUI = false)
    {
        // The out value must be set before the early return; an empty hit is what callers get on
        // failure.
        hit = new RaycastHit();
        if (!gameObject || !camera)
        {
            return false;
        }
        Ray ray = camera.ScreenPointToRay(point);
        if (!withoutUI)
        {
            // Anything nearer along the ray blocks the object, since only the nearest hit is
            // compared.
            return Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject;
        }
        // RaycastAll returns every hit along the ray, so the object counts even when something
        // lies in front of it.
        foreach (RaycastHit h in Physics.RaycastAll(ray))
        {
            if (h.collider.gameObject == gameObject)
            {
                hit = h;
                return true;
            }
        }
        return false;
    }

    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsScreenPointHitGameObject(point, gameObject, camera, out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, out RaycastHit hit, bool withoutUI = false)
    {
        hit = new RaycastHit();
        // The world point is projected to the screen and cast back from the camera, so what the
        // camera sees at that pixel decides.
        return camera && IsScreenPointHitGameObject(camera.WorldToScreenPoint(point), gameObject, camera, out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, Camera camera, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsWorldPointHitGameObject(point, gameObject, camera, out hit, withoutUI);
    }

    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, out RaycastHit hit, bool withoutUI = false)
    {
        // Uses the object's camera from QueryCamera; when none renders its layer, the test fails.
        return IsScreenPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsScreenPointHitGameObject(Vector3 point, GameObject gameObject, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsScreenPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, out RaycastHit hit, bool withoutUI = false)
    {
        return IsWorldPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static bool IsWorldPointHitGameObject(Vector3 point, GameObject gameObject, bool withoutUI = false)
    {
        RaycastHit hit;
        return IsWorldPointHitGameObject(point, gameObject, QueryCamera(gameObject), out hit, withoutUI);
    }

    public static void SetAllRenderersLayer(GameObject go, int layer)
    {
        // Only objects that carry a Renderer, inactive ones included, get the layer; empty parents
        // keep theirs.
        foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
        {
            renderer.gameObject.layer = layer;
        }
    }

    public static void SetShader(GameObject go, string shaderName)
    {
        // Shader.Find fails for a shader not included in the build, and then nothing changes.
        Shader shader = Shader.Find(shaderName);
        if (!shader)
        {
            return;
        }
        foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
        {
            // Reading .material gives each renderer its own copy of its first material, so shared
            // materials elsewhere are left untouched.
            renderer.material.shader = shader;
        }
    }
    #endregion

    #region Screenshots and textures
    // Hidden until CaptureScreenWithWaterMark3D shows it in the capture.
    public static void AppendWatermarkTemplate(GameObject template)
    {
        // Kept hidden between captures; the list holds the template for later captures.
        template.SetActive(false);
        Shared.m_watermarks.Add(template);
    }

    public static Texture2D CaptureScreenWithWaterMark3D()
    {
        List<GameObject> watermarks = Shared.m_watermarks;
        // Destroyed templates are removed first, so SetActive is never called on them.
        watermarks.RemoveAll(w => !w);
        // Shown only around the capture and hidden again straight after.
        watermarks.ForEach(w => w.SetActive(true));
        Texture2D texture = CaptureScreen();
        watermarks.ForEach(w => w.SetActive(false));
        return texture;
    }

    // The screen's pixels as the last screenshot.
    public static Texture2D CaptureScreen()
    {
        // A screen-sized RGBA texture without mipmaps. ReadPixels copies from the currently active
        // render target, so the frame must already be rendered there.
        Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGBA32, false);
        texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        // Apply uploads the copied pixels to the GPU.
        texture.Apply();
        return SetLastScreenshot(texture);
    }

    // A PNG file as the last screenshot; null when the file is missing.
    public static Texture2D CaptureScreenFromFile(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        // A 2x2 placeholder; LoadImage resizes it to the image's own size.
        Texture2D texture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
        texture.LoadImage(File.ReadAllBytes(path));
        return SetLastScreenshot(texture);
    }

    // Cuts the rect (in pixels, from the bottom left) out of the last screenshot, which it replaces.
    public static Texture2D ClipCaptureScreenTexture(Rect rect)
    {
        Texture2D source = Shared.m_lastScreenshot;
        // The rect is cut from the previous screenshot before that one is destroyed. A rect of
        // (10,20,100,50) gives a 100x50 texture whose pixel (0,0) comes from (10,20).
        Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGBA32, false);
        for (int y = 0; y < texture.height; y++)
        {
            for (int x = 0; x < texture.width; x++)
            {
                texture.SetPixel(x, y, source.GetPixel((int)rect.x + x, (int)rect.y + y));
            }
        }
        texture.Apply();
        return SetLastScreenshot(texture);
    }

    static Texture2D SetLastScreenshot(Texture2D texture)
    {
        // Destroys the previous texture first, so a texture returned earlier by these methods
        // stops being valid.
        ReleaseLastScreenshot();
        Shared.m_lastScreenshot = texture;
        return texture;
    }

    public static Texture2D GetLastScreenshotTexture2D()
    {
        return Shared.m_lastScreenshot;
    }

    public static void ReleaseLastScreenshot()
    {
        if (Shared.m_lastScreenshot)
        {
            Destroy(Shared.m_lastScreenshot);
        }
        Shared.m_lastScreenshot = null;
    }

    public static void SaveLastScreenshot(string path)
    {
        SaveTextureToDisk(Shared.m_lastScreenshot, path);
    }

    // PNG, creating the folder.
    public static void SaveTextureToDisk(Texture2D texture, string path)
    {
        // A bare file name has no folder and is written relative to the working directory.
        // CreateDirectory also creates every missing parent.
        string folder = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(folder))
        {
            Directory.CreateDirectory(folder);
        }
        // EncodeToPNG needs a readable texture, which the capture methods here produce.
        File.WriteAllBytes(path, texture.EncodeToPNG());
    }

    public static string SaveTextureToTemporaryFolderPath(Texture2D texture, string fileName)
    {
        string path = Path.Combine(GetTemporaryFolderPath(), fileName);
        SaveTextureToDisk(texture, path);
        return path;
    }

    // iOS takes the photo from a temporary file; elsewhere it is written into the album folder,
    // which is then rescanned. Returns the file written.
    public static string SaveTextureToSystemAlbum(Texture2D texture)
    {
        // The name comes from the time to the millisecond, so two saves in the same millisecond
        // get the same name.
        string fileName = CreateFileName(".png");
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iOS the PNG goes to the temporary folder, and the native side copies it into the
            // album; the temporary path is returned.
            string temporary = SaveTextureToTemporaryFolderPath(texture, fileName);
            CallAction_Void(ACTION_IOS_SAVEPHOTO_TO_ALBUM, ToJson("path", temporary));
            return temporary;
        }
        // Elsewhere the native side names the album folder and the file is written straight into
        // it.
        string path = Path.Combine(CallAction_Retstr(ACTION_RETSTR_GET_ALBUM_PATH), fileName);
        SaveTextureToDisk(texture, path);
        // A rescan makes the new file appear in the gallery.
        CallAction_Void(ACTION_VOID_RESCAN_MEDIA_FILE, ToJson("path", path));
        return path;
    }

    public static string SaveLastScreenshotToSystemAlbum()
    {
        return SaveTextureToSystemAlbum(Shared.m_lastScreenshot);
    }
    #endregion

    #region Files, folders and plists
    public static string GetWritableFolderPath()
    {
        return Application.persistentDataPath;
    }

    public static string GetTemporaryFolderPath()
    {
        // iOS asks the native side for the path, and other platforms use Unity's temporary cache.
        return Application.platform == RuntimePlatform.IPhonePlayer ? CallAction_Retstr(ACTION_RETSTR_TEMPORARY_PATH) : Application.temporaryCachePath;
    }

    public static string GetCachesFolderPath()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer ? CallAction_Retstr(ACTION_RETSTR_IOS_CACHE_PATH) : Application.temporaryCachePath;
    }

    // "" when there is no such file.
    public static string ReadFileAllText(string path)
    {
        // A missing file and an empty file both give "", so callers cannot tell them apart.
        return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
    }

    public static string ReadStreamingAssetsFileAllText(string fileName)
    {
        return ReadFileAllText(Path.Combine(Application.streamingAssetsPath, fileName));
    }

    public static Dictionary<string, object> ReadStreamingAssetsPlist(string fileName)
    {
        // null when the file is missing or its root value is not a dict.
        return ReadPlist(Path.Combine(Application.streamingAssetsPath, fileName)) as Dictionary<string, object>;
    }

    public static List<object> ReadStreamingAssetsPlistArray(string fileName)
    {
        return ReadPlist(Path.Combine(Application.streamingAssetsPath, fileName)) as List<object>;
    }

    // An XML property list: dict -> Dictionary<string, object>, array -> List<object>, integer -> long,
    // real -> double, true/false -> bool, date -> DateTime, data -> byte[], string -> string. null when missing.
    static object ReadPlist(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        // Plists carry a DOCTYPE, which is ignored rather than rejected. The root is the plist
        // element, and its first child holds the value.
        using (XmlReader reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
        {
            return ReadPlistValue(XDocument.Load(reader).Root.Elements().First());
        }
    }

    static object ReadPlistValue(XElement e)
    {
        switch (e.Name.LocalName)
        {
            case "dict":
                Dictionary<string, object> dict = new Dictionary<string, object>();
                string key = null;
                // A key element sets the name for the next value. A value with no pending key is
                // skipped, and a repeated key keeps its last value.
                foreach (XElement child in e.Elements())
                {
                    if (child.Name.LocalName == "key")
                    {
                        key = child.Value;
                    }
                    else if (key != null)
                    {
                        dict[key] = ReadPlistValue(child);
                        key = null;
                    }
                }
                return dict;
            case "array":
                return e.Elements().Select(ReadPlistValue).ToList();
            case "integer":
                // Invariant culture, so parsing does not depend on the device's locale.
                return long.Parse(e.Value, CultureInfo.InvariantCulture);
            case "real":
                return double.Parse(e.Value, CultureInfo.InvariantCulture);
            case "true":
                return true;
            case "false":
                return false;
            case "date":
                // AdjustToUniversal returns the time in UTC.
                return DateTime.Parse(e.Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            case "data":
                // Base64 in plists is often wrapped over lines, so whitespace is stripped before
                // decoding.
                return Convert.FromBase64String(string.Concat(e.Value.Where(c => !char.IsWhiteSpace(c))));
        }
        // String elements, and any other tag, give their text.
        return e.Value;
    }

    // The value at the key path through nested dictionaries; null when a step is missing.
    public static object ReadDictObjectByKeys(object dict, params string[] strAPIKeyPath)
    {
        // ReadDictObjectByKeys(d, "a", "b") returns d["a"]["b"]; an empty path returns dict
        // itself. Going through IDictionary lets any dictionary type be walked.
        object value = dict;
        foreach (string key in strAPIKeyPath)
        {
            IDictionary d = value as IDictionary;
            if (d == null || key == null || !d.Contains(key))
            {
                return null;
            }
            value = d[key];
        }
        return value;
    }

    public static string ReadDictStringByKeys(object dict, params string[] strAPIKeyPath)
    {
        // A missing value gives null, which Convert.ToString turns into "".
        return Convert.ToString(ReadDictObjectByKeys(dict, strAPIKeyPath), CultureInfo.InvariantCulture);
    }

    public static float ReadDictFloatByKeys(object dict, params string[] strAPIKeyPath)
    {
        float value;
        // Missing or non-numeric values give 0. A plist integer 3 reads as "3" and then 3; a bool
        // reads as "True" and gives 0.
        float.TryParse(ReadDictStringByKeys(dict, strAPIKeyPath), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        return value;
    }

    public static int ReadDictIntByKeys(object dict, params string[] strAPIKeyPath)
    {
        // Truncates toward zero: 2.9 gives 2 and -2.9 gives -2. Large integers lose precision by
        // passing through float.
        return (int)ReadDictFloatByKeys(dict, strAPIKeyPath);
    }

    // Every file under the folder and its subfolders, sorted; none when the folder is missing.
    public static string[] QueryAllFilePaths(string folderPath, string searchPattern = "*")
    {
        if (!Directory.Exists(folderPath))
        {
            return new string[0];
        }
        // Searches every subfolder. Ordinal sorting gives the same order on every platform.
        string[] paths = Directory.GetFiles(folderPath, searchPattern, SearchOption.AllDirectories);
        Array.Sort(paths, StringComparer.Ordinal);
        return paths;
    }

    // Writes the folder's files, one path relative to the folder a line, to listFilePath.
    public static void CreateFileList(string folderPath, string listFilePath)
    {
        // Paths are relative to the folder with "/" separators, so lists written on any platform
        // match.
        File.WriteAllLines(listFilePath, QueryAllFilePaths(folderPath).Select(p => Path.GetRelativePath(folderPath, p).Replace('\\', '/')));
    }

    // A name from the current time, e.g. "20240131235959123.png".
    public static string CreateFileName(string extension)
    {
        return DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + extension;
    }
    #endregion

    #region Ads
    public static void ShowAds(int size, int posX, int posY, int width = ADWH_AUTO, int height = ADWH_AUTO)
    {
        // With ads removed, nothing is sent and m_adsVisible keeps its old value.
        if (IsAdsRemoved())
        {
            return;
        }
        Shared.m_adsVisible = true;
        // The size and position codes go into the JSON as given, sentinels included.
        CallAction_Void(ACTION_VOID_SHOW_ADS, ToJson("size", size, "x", posX, "y", posY, "width", width, "height", height));
    }

    public static void HideAds()
    {
        Shared.m_adsVisible = false;
        CallAction_Void(ACTION_VOID_HIDE_ADS);
    }

    public static void RemoveAds()
    {
        Shared.m_adsVisible = false;
        CallAction_Void(ACTION_VOID_REMOVE_ADS);
    }

    // Asked to show; IsAdsReallyVisible says whether a banner is on screen.
    public static bool IsAdsVisible()
    {
        return Shared.m_adsVisible;
    }

    public static bool IsAdsReallyVisible()
    {
        return CallAction_RetBool(ACTION_RETSTR_IS_ADS_REALLY_VISIBLE);
    }

    public static Vector2 GetAdsRealSize()
    {
        // Parsed with ParseFloats, so an empty or unreadable answer gives (0,0).
        return ParseVector2String(CallAction_Retstr(ACTION_RETSTR_GET_ADS_REAL_SIZE));
    }

    public static bool IsAdsRemoved()
    {
        // Only the stored value 1 counts as removed.
        return PlayerPrefs.GetInt(KEY_ADS_REMOVED, 0) == 1;
    }

    public static void SetAdsRemoved(bool removed)
    {
        PlayerPrefs.SetInt(KEY_ADS_REMOVED, removed ? 1 : 0);
        PlayerPrefs.Save();
        // Removing also takes down the banner. Passing false only clears the flag and shows
        // nothing again.
        if (removed)
        {
            RemoveAds();
        }
    }

    public static void PrepareAdsFullScreen()
    {
        CallAction_Void(ACTION_VOID_PREPARE_ADS_FULLSCREEN);
    }

    public static void ShowAdsFullScreen()
    {
        if (!IsAdsRemoved())
        {
            CallAction_Void(ACTION_VOID_SHOW_ADS_FULLSCREEN);
        }
    }

    public static bool IsInterstitialReady()
    {
        return CallAction_RetBool(ACTION_RETSTR_IS_INTERSTITIAL_READY);
    }

    public static void ShowChartboost()
    {
        if (!IsAdsRemoved())
        {
            CallAction_Void(ACTION_VOID_CHARTBOOST);
        }
    }

    public static void ShowChartboostOnPlayButton()
    {
        if (!IsAdsRemoved())
        {
            // The same action as ShowChartboost, plus a location key in its JSON.
            CallAction_Void(ACTION_VOID_CHARTBOOST, ToJson("location", "PlayButton"));
        }
    }

    public static void ChartboostParentControlPass()
    {
        CallAction_Void(ACTION_VOID_CHARTBOOST_PARENT_CONTROL_PASS);
    }

    public static bool IsGetFreeRewardVideoReady(bool bPrepareIfNotReady, string strLockKey)
    {
        // With prepare true, the native side is asked to start loading when no video is ready.
        return CallAction_RetBool(ACTION_RETSTR_IS_REWARD_VIDEO_READY, ToJson("prepare", bPrepareIfNotReady, "key", strLockKey));
    }

    // The native side raises OnGetFreeRewardVideoStart, OnGetFreeRewardVideoCallback when the video
    // earns its reward, and OnGetFreeRewardVideoClose, each with the lock key.
    public static void PlayGetFreeRewardVideo(string strLockKey, bool bShowWaiting)
    {
        // Stored before the request goes out, so handlers of the later events can compare keys
        // through GetLastRewardVideoLockKey.
        Shared.m_lastRewardVideoLockKey = strLockKey;
        CallAction_Void(ACTION_VOID_PLAY_REWARD_VIDEO, ToJson("key", strLockKey, "showWaiting", bShowWaiting));
    }

    public static string GetLastRewardVideoLockKey()
    {
        return Shared.m_lastRewardVideoLockKey;
    }

    static List<string> GetFreeUnlockedNames()
    {
        string names = PlayerPrefs.GetString(KEY_GET_FREE_UNLOCKED, string.Empty);
        // An empty string must become an empty list; splitting it would give one empty name.
        return names.Length == 0 ? new List<string>() : names.Split('\n').ToList();
    }

    public static bool IsGetFreeUnlocked(string strName)
    {
        return GetFreeUnlockedNames().Contains(strName);
    }

    public static void SetGetFreeUnlocked(string strName, bool bIsUnlocked)
    {
        List<string> names = GetFreeUnlockedNames();
        // Removing first keeps a name from appearing twice. Unlocking "a" in ["a","b"] stores
        // "b\na", and a name containing a newline would split into two.
        names.Remove(strName);
        if (bIsUnlocked)
        {
            names.Add(strName);
        }
        PlayerPrefs.SetString(KEY_GET_FREE_UNLOCKED, string.Join("\n", names));
        PlayerPrefs.Save();
    }

    public static void ClearGetFreeUnlocked()
    {
        PlayerPrefs.DeleteKey(KEY_GET_FREE_UNLOCKED);
        PlayerPrefs.Save();
    }

    public static int GetOnOfferwallCallbackInvokeListCount()
    {
        // The number of handlers now attached, 0 when none are.
        return OnOfferwallCallback == null ? 0 : OnOfferwallCallback.GetInvocationList().Length;
    }

    public static bool IsOfferwallReady()
    {
        return CallAction_RetBool(ACTION_RETSTR_IS_OFFERWALL_READY);
    }

    public static void ShowOfferwall()
    {
        CallAction_Void(ACTION_VOID_SHOW_OFFERWALL);
    }

    public static void CheckOfferwallRewardOnStartup()
    {
        CallAction_Void(ACTION_VOID_CHECK_OFFERWALL_REWARD);
    }

    public static void setGDPRAdsConsent(bool consent)
    {
        CallAction_Void(_ACTION_VOID_GDPR_AD_STATUS, ToJson("consent", consent));
    }
    #endregion

    #region More games
    public static void ShowMoreGameButton(int posX, int posY, int textStyle)
    {
        CallAction_Void(_ACTION_VOID_MOREGAME_SHOW_BUTTON, ToJson("x", posX, "y", posY, "textStyle", textStyle));
    }

    public static void HideMoreGameButton()
    {
        CallAction_Void(_ACTION_VOID_MOREGAME_HIDE_BUTTON);
    }

    public static void UpdateMoreGameData()
    {
        CallAction_Void(ACTION_VOID_MOREGAME_UPDATE_DATA);
    }

    public static void ShowMoreGameDialog()
    {
        CallAction_Void(ACTION_VOID_MOREGAME_SHOW_DIALOG);
    }

    public static bool IsMoreGameEnabled()
    {
        return CallAction_RetBool(ACTION_RETSTR_MOREGAME_IS_ENABLED);
    }

    // Enabled, a click in the dialog raises OnMoreGameDialogClickedCallback and waits for
    // MoreGameDialogClickContinue; otherwise it continues at once.
    public static void SetMoreGameDialogClickCallbackEnabled(bool enabled)
    {
        Shared.m_moreGameDialogClickCallbackEnabled = enabled;
    }

    public static void MoreGameDialogClickContinue()
    {
        CallAction_Void(ACTION_VOID_MOREGAME_DIALOG_CONTINUE);
    }
    #endregion

    #region In-app purchase
    public static void InAppPurchase(int action, string jsonData, OnActionCallbackDelegate GetResult)
    {
        // When purchases are disabled, GetResult is called at once with NO and the original data,
        // and the native side is never asked.
        if (IsIapDisabled())
        {
            if (GetResult != null)
            {
                GetResult(action, ACTION_RESULT_NO, jsonData);
            }
            return;
        }
        // The answer comes back under the same action number, where Dispatch finds GetResult.
        CallAction_Void_Callback(action, IAP_FLAG_PURCHASE, jsonData, GetResult);
    }

    public static void InAppRestore(int action, OnActionCallbackDelegate GetResult)
    {
        if (IsIapDisabled())
        {
            if (GetResult != null)
            {
                GetResult(action, ACTION_RESULT_NO, string.Empty);
            }
            return;
        }
        CallAction_Void_Callback(action, IAP_FLAG_RESTORE, string.Empty, GetResult);
    }

    public static void CheckIapPurchaseFinish()
    {
        CallAction_Void(_ACTION_VOID_CHECK_IAP_PURCHASE_FINISH);
    }

    static void OnPurchased(string productId)
    {
        SetInAppPurchased(productId, true);
        // Which also removes ads, unless s_removeAdsByPurchaseAnything is false.
        if (s_removeAdsByPurchaseAnything)
        {
            SetAdsRemoved(true);
        }
    }

    public static void SetInAppPurchased(string productId, bool purchased)
    {
        // The key is the prefix plus the product id, so the id must be the same text on every
        // call.
        PlayerPrefs.SetInt(KEY_IAP_PURCHASED + productId, purchased ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool IsInAppPurchased(string productId)
    {
        return PlayerPrefs.GetInt(KEY_IAP_PURCHASED + productId, 0) == 1;
    }

    public static void SetIapDisabled(bool disabled)
    {
        PlayerPrefs.SetInt(KEY_IAP_DISABLED, disabled ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool IsIapDisabled()
    {
        return PlayerPrefs.GetInt(KEY_IAP_DISABLED, 0) == 1;
    }

    // The products of the last synced store plist (its array, or its dictionary's values).
    public static List<object> GetProductInfoList()
    {
        return Shared.m_productInfoList;
    }

    public static void SyncIapPlist(string fullPath)
    {
        SyncStorePlist(ACTION_VOID_SYNC_IAP_PLIST, fullPath);
    }

    public static void SyncHuaWeiStorePlist(string fullPath)
    {
        SyncStorePlist(ACTION_VOID_SYNC_HUAWEI_STORE_PLIST, fullPath);
    }

    static void SyncStorePlist(int action, string fullPath)
    {
        // A missing file only logs a warning; the product list and the native side stay as they
        // were.
        object products = ReadPlist(fullPath);
        if (products == null)
        {
            Debug.LogWarning("No store plist: " + fullPath);
            return;
        }
        Dictionary<string, object> dict = products as Dictionary<string, object>;
        // A dict root gives its values in the dictionary's own order, and an array root gives its
        // items.
        Shared.m_productInfoList = dict != null ? dict.Values.ToList() : products as List<object>;
        // Only the path is sent, so the native side reads the same file itself.
        CallAction_Void(action, ToJson("path", fullPath));
    }

    public static void OpenHuaWeiGiftCode()
    {
        CallAction_Void(ACTION_VOID_HUAWEI_GIFT_CODE);
    }

    public static void ShowHuaweiSignInButton()
    {
        CallAction_Void(ACTION_VOID_HUAWEI_SHOW_SIGNIN_BUTTON);
    }

    public static void HideHuaweiSignInButton()
    {
        CallAction_Void(ACTION_VOID_HUAWEI_HIDE_SIGNIN_BUTTON);
    }
    #endregion

    #region Rating
    public static void CheckRatingOnStartup()
    {
        CallAction_Void(ACTION_VOID_RATING_CHECK_ON_STARTUP);
    }

    public static void PromptForRating()
    {
        CallAction_Void(ACTION_VOID_RATING_PROMPT);
    }

    public static void FirstTimeRating()
    {
        CallAction_Void(ACTION_VOID_RATING_FIRST_TIME);
    }

    // Enabled, a click on rate raises OnRateClickedCallback and waits for RateDoRating;
    // otherwise it rates at once.
    public static void SetRateClickCallbackEnabled(bool enabled)
    {
        Shared.m_rateClickCallbackEnabled = enabled;
    }

    public static void RateDoRating()
    {
        CallAction_Void(ACTION_VOID_RATING_DO_RATING);
    }
    #endregion

    #region Sharing, links, mail, Game Center, analytics
    public static void OpenURL(string url)
    {
        CallAction_Void(ACTION_VOID_OPENURL, ToJson("url", url));
    }

    public static void SendEMail(string to, string subject, string content)
    {
        CallAction_Void(ACTION_VOID_SENDMAIL, ToJson("to", to, "subject", subject, "content", content));
    }

    public static void FacebookUploadPhoto(string imagePath, string message)
    {
        CallAction_Void(ACTION_VOID_UPLOAD_PHOTO_FACEBOOK, ToJson("path", imagePath, "message", message));
    }

    public static void SharePhoto(string imagePath, string text)
    {
        CallAction_Void(ACTION_VOID_SHARE_PHOTO, ToJson("path", imagePath, "text", text));
    }

    public static void RichSharePhoto(string imagePath, string title, string text, string url)
    {
        CallAction_Void(ACTION_VOID_RICH_SHARE_PHOTO, ToJson("path", imagePath, "title", title, "text", text, "url", url));
    }

    public static void GameCenterLogin()
    {
        CallAction_Void(ACTION_VOID_GAMECENTER_LOGIN);
    }

    public static void GameCenterShowLeaderBoard()
    {
        CallAction_Void(ACTION_VOID_GAMECENTER_SHOW_LEADERBOARD);
    }

    public static void GameCenterShowAchievement()
    {
        CallAction_Void(ACTION_VOID_GAMECENTER_SHOW_ACHIEVEMENT);
    }

    public static void GameCenterSubmitScore(long lScoreValue, string strScoreId)
    {
        CallAction_Void(ACTION_VOID_GAMECENTER_SUBMIT_SCORE, ToJson("value", lScoreValue, "id", strScoreId));
    }

    public static void GameCenterSubmitAchievement(float lAchievementValue, string strAchievementId)
    {
        CallAction_Void(ACTION_VOID_GAMECENTER_SUBMIT_ACHIEVEMENT, ToJson("value", lAchievementValue, "id", strAchievementId));
    }

    public static void UmengEvent(string eventId, string label = "")
    {
        CallAction_Void(ACTION_VOID_UMENG, ToJson("id", eventId, "label", label));
    }
    #endregion

    #region Notifications
    public static void RegisterNotification()
    {
        CallAction_Void(ACTION_VOID_REGISTER_NOTIFICATION);
    }

    public static void ClearAllLocalNotifications()
    {
        CallAction_Void(ACTION_VOID_CLEAR_LOCAL_NOTIFICATIONS);
    }

    public static void AddCommonLocalNotifications(string strTitle, string strContext, string strSoundName)
    {
        CallAction_Void(ACTION_VOID_ADD_COMMON_LOCAL_NOTIFICATIONS, ToJson("title", strTitle, "context", strContext, "sound", strSoundName));
    }

    // time: seconds from now.
    public static void AddLocalNotification(string message, float time, bool repeatDaily = false, string soundName = "")
    {
        CallAction_Void(ACTION_VOID_ADD_LOCAL_NOTIFICATION, ToJson("message", message, "time", time, "repeatDaily", repeatDaily, "sound", soundName));
    }
    #endregion

    #region Dialogs
    public static void ShowMessageBox(string title, string message, OnActionCallbackDelegate callback = null)
    {
        // Flag 0. The callback replaces any earlier callback still registered for this dialog
        // action.
        CallAction_Void_Callback(ACTION_VOID_CALLBACK_DIALOG_OK, 0, ToJson("title", title, "message", message), callback);
    }

    // The callback gets ACTION_RESULT_YES or ACTION_RESULT_NO.
    public static void ShowMessageBoxYesNo(string title, string message, OnActionCallbackDelegate callback)
    {
        CallAction_Void_Callback(ACTION_VOID_CALLBACK_DIALOG_YESNO, 0, ToJson("title", title, "message", message), callback);
    }

    public static void ShowAwardDialog(string message)
    {
        CallAction_Void(ACTION_VOID_AWARD_SHOW_DIALOG, ToJson("message", message));
    }

    // The parental gate: the callback gets ACTION_RESULT_YES when passed.
    public static void ShowForParentDialog(OnActionCallbackDelegate callback)
    {
        CallAction_Void_Callback(ACTION_VOID_CALLBACK_FOR_PARENT_DIALOG, 0, string.Empty, callback);
    }

    public static void ShowARCamera(int id, string sceneName, bool bGuideCameraAnimation = false, bool bShowTopBar = true, bool bShowBottomBar = true,
        bool bShowStorageBtn = true, OnActionCallbackDelegate action = null, bool bBigStroyView = false, string panelImageName = "")
    {
        // Every option goes into one JSON object, and the answer returns under the AR camera
        // action to action.
        CallAction_Void_Callback(ACTION_VOID_CALLBACK_AR_CAMERA, 0, ToJson("id", id, "scene", sceneName, "guideCameraAnimation", bGuideCameraAnimation,
            "showTopBar", bShowTopBar, "showBottomBar", bShowBottomBar, "showStorageBtn", bShowStorageBtn, "bigStoryView", bBigStroyView,
            "panelImage", panelImageName), action);
    }

    public static void PlayUIImpactFeedback(int style)
    {
        CallAction_Void(_ACTION_VOID_UI_IMPACT_FEEDBACK, ToJson("style", style));
    }
    #endregion

    #region Device and app
    public static string GetThisAppVerName()
    {
        return CallAction_Retstr(ACTION_RETSTR_GET_THISAPP_VERSION_NAME);
    }

    public static string GetDeviceType()
    {
        return CallAction_Retstr(ACTION_RETSTR_GET_DEVICE_TYPE);
    }

    // An iOS model id such as "iPhone5,1" or "iPad2,5".
    static string GetDeviceModel()
    {
        return CallAction_Retstr(ACTION_RETSTR_GET_DEVICE_MODEL);
    }

    public static bool IsIPhone()
    {
        // An ordinal, case-sensitive prefix test on the native model string.
        return GetDeviceModel().StartsWith("iPhone", StringComparison.Ordinal);
    }

    public static bool IsIPad()
    {
        return GetDeviceModel().StartsWith("iPad", StringComparison.Ordinal);
    }

    // The 4-inch iPhones: a 1136-pixel long side.
    public static bool IsIPhone5()
    {
        // Taking the larger side makes the test independent of orientation.
        return IsIPhone() && Mathf.Max(Screen.width, Screen.height) == 1136;
    }

    public static bool IsIosLowPerformanceDevice()
    {
        return IsIosLowPerformanceDeviceIPad2() || IsIosLowPerformanceDeviceIPad2Mini1();
    }

    public static bool IsIosLowPerformanceDeviceIPad2()
    {
        // Each call asks the native side again; the model is not cached.
        return new[] { "iPad2,1", "iPad2,2", "iPad2,3", "iPad2,4" }.Contains(GetDeviceModel());
    }

    public static bool IsIosLowPerformanceDeviceIPad2Mini1()
    {
        return new[] { "iPad2,5", "iPad2,6", "iPad2,7" }.Contains(GetDeviceModel());
    }

    public static float getIOSDisplayScaleTimes()
    {
        float scale;
        // An unparsable or empty answer counts as scale 1, so IsIosRetina is then false.
        return float.TryParse(CallAction_Retstr(ACTION_RETSTR_IOS_DISPLAY_SCALE), NumberStyles.Float, CultureInfo.InvariantCulture, out scale) ? scale : 1f;
    }

    public static bool IsIosRetina()
    {
        return getIOSDisplayScaleTimes() > 1f;
    }

    // major.minor, e.g. 12.4 for "12.4.1".
    public static float GetDeviceOSVersion()
    {
        float version;
        // "15" gives 15, and an empty answer gives 0.
        float.TryParse(string.Join(".", CallAction_Retstr(ACTION_RETSTR_OS_VERSION).Split('.').Take(2)), NumberStyles.Float, CultureInfo.InvariantCulture, out version);
        return version;
    }

    public static string GetDeviceOSFullname()
    {
        return CallAction_Retstr(ACTION_RETSTR_OS_FULLNAME);
    }

    public static string GetPlatformStoreName()
    {
        return CallAction_Retstr(ACTION_RETSTR_PLATFORM_STORE_NAME);
    }

    public static string GetChannelName()
    {
        return CallAction_Retstr(ACTION_RETSTR_CHANNEL_NAME);
    }

    public static string GetCompassBIStyleDeviceType()
    {
        return CallAction_Retstr(ACTION_RETSTR_COMPASS_BI_DEVICE_TYPE);
    }

    public static string GetDeviceUID()
    {
        return CallAction_Retstr(ACTION_RETSTR_DEVICE_UID);
    }

    // An advertising id that the user has not zeroed out.
    public static bool HasIDFA()
    {
        // Zeros and dashes are trimmed from both ends, so an id made only of them becomes empty,
        // while any other digit keeps it.
        return CallAction_Retstr(ACTION_RETSTR_GET_IDFA_ORIGINAL).Trim('0', '-').Length > 0;
    }

    // The native side answers "none", "lan" (Wi-Fi or cable) or "carrier".
    public static bool IsNetworkAvailable()
    {
        string network = CallAction_Retstr(ACTION_RETSTR_NETWORK_TYPE);
        // An empty answer also counts as no network.
        return network.Length > 0 && network != "none";
    }

    public static bool IsWifiNetworkAvailable()
    {
        // Only the exact answer "lan" counts.
        return CallAction_Retstr(ACTION_RETSTR_NETWORK_TYPE) == "lan";
    }

    public static string GetLocaleCountryCode()
    {
        return CallAction_Retstr(_ACTION_RETSTR_LOCALE_COUNTRY_CODE);
    }
    #endregion
}
