/*
 * Runs a Lua script as the logic of a GameObject. StartScript takes the shared LuaEnv, runs the
 * script in its own table, calls the returned class table's New, and keeps the result as the
 * instance (returnScriptEnv). Both tables get `this` and every Injection bound by name. Lifecycle
 * functions are read from the instance and always called with it as the first argument. Unity's
 * Awake starts an Inspector-assigned script. SetScript instead loads one by asset name and runs
 * Awake and Start itself. OnDestroy calls the instance's Delete and then OnDestroy before
 * releasing both tables.
 */
using UnityEngine;
using XLua;
using System;
using AssetBundleBrowser;
using AssetBundleBrowser.AssetBundlePacker;

[LuaCallCSharp(GenFlag.No)]
public class LuaBehaviourMain : MonoBehaviour
{
    [SerializeField]
    public TextAsset luaScript;
    public Injection[] injections;
    internal static float lastGCTime = 0;
    internal const float GCInterval = 1;    //1 second 

    private XLua.LuaEnv luaEnv = null;

    private Action<LuaTable> luaAwake = null;
    private Action<LuaTable> luaStart = null;
    private Action<LuaTable> luaUpdate = null;
    private Action<LuaTable> luaLateUpdate = null;
    private Action<LuaTable> luaFixedUpdate = null;
    private Action<LuaTable> luaOnDestroy = null;
    private Action<LuaTable> luaOnEnable = null;
    private Action<LuaTable> luaOnDisable = null;
    private Action<LuaTable> luaEnterForeground = null;
    private Action<LuaTable> luaEnterBackground = null;
    private Action<LuaTable, bool> luaApplicationFoucs = null;
    /// <summary>
    /// Environment the script chunk runs in; names it doesn't define are looked up in the Lua
    /// global table.
    /// </summary>
    public LuaTable scriptEnv = null;
    /// <summary>
    /// Instance table produced by the script's New; every forwarded callback receives it as `self`,
    /// and LuaBehaviourMessageBase subclasses read their handlers from it.
    /// </summary>
    public LuaTable returnScriptEnv = null;
    /// <summary>
    /// True once SetScript has started the script, so Unity's Start does not call the Lua Start a
    /// second time.
    /// </summary>
    private bool isManualSetScript = false;

    void StartScript()
    {
        luaEnv = XLuaManagerMain.Instance.GetLuaEnv();
        scriptEnv = luaEnv.NewTable();

        // 为每个脚本设置一个独立的环境，可一定程度上防止脚本间全局变量、函数冲突
        LuaTable meta = luaEnv.NewTable();
        // Only `__index` is set, so reads fall through to globals while assignments made by the
        // script stay in scriptEnv.
        meta.Set("__index", luaEnv.Global);
        scriptEnv.SetMetaTable(meta);
        // Releases only the C# reference; the metatable stays alive in Lua because scriptEnv holds
        // it.
        meta.Dispose();
        scriptEnv.Set("this", this);
        if (injections != null)
        {
            for (int i = 0; i < injections.Length; i++)
            {
                scriptEnv.Set(injections[i].name, injections[i]);
            }
        }

        // Passing scriptEnv as the environment puts the chunk's top-level definitions into it; the
        // asset name serves as the chunk name.
        object[] res = luaEnv.DoString(luaScript.text, luaScript.name, scriptEnv);
        if (res != null && res.Length > 0)
        {
            // Rule: the first value the script returns must be a table with a New function, and
            // New's first return becomes the instance.
            returnScriptEnv = res[0] as LuaTable;
            //如果使用了Mvc 则执行该类的New 方法
            LuaFunction luaNew = returnScriptEnv.Get<LuaFunction>("New");
            res = luaNew.Call();
            returnScriptEnv = res[0] as LuaTable;

            // The bindings are repeated on the instance because the lifecycle functions receive
            // the instance, not scriptEnv.
            returnScriptEnv.Set("this", this);
            if (injections != null)
            {
                for (int i = 0; i < injections.Length; i++)
                {
                    returnScriptEnv.Set(injections[i].name, injections[i]);
                }
            }

            // A function the instance lacks leaves its delegate null; every caller checks for null
            // before invoking.
            returnScriptEnv.Get("Awake", out luaAwake);
            returnScriptEnv.Get("Start", out luaStart);
            returnScriptEnv.Get("OnDestroy", out luaOnDestroy);
            returnScriptEnv.Get("ApplicationDidEnterBackground", out luaEnterBackground);
            returnScriptEnv.Get("ApplicationWillEnterForeground", out luaEnterForeground);
            returnScriptEnv.Get("OnApplicationFocus", out luaApplicationFoucs);
        }

        if (luaAwake!=null)
        {
            // Lua Awake runs inside StartScript, so it runs during Unity's Awake or during
            // SetScript, whichever started the script.
            luaAwake(returnScriptEnv);
        }
    }

    void Awake()
    {
        if (luaScript != null && isManualSetScript == false)
        {
            StartScript();
        }
    }

    // Use this for initialization
    void Start()
    {
        if (luaStart != null && isManualSetScript == false)
        {
            luaStart(returnScriptEnv);
        }
    }    

    void OnDestroy()
    {
        if (returnScriptEnv != null)
        {
            LuaFunction luaDelete = returnScriptEnv.Get<LuaFunction>("Delete");
            // Delete is looked up and called unconditionally whenever an instance exists, and it
            // runs before the Lua OnDestroy.
            luaDelete.Call(returnScriptEnv);
        }

        if (luaOnDestroy != null)
        {
            luaOnDestroy(returnScriptEnv);
        }
        luaOnDestroy = null;        
        luaUpdate = null;
        luaStart = null;
        luaAwake = null;
        luaApplicationFoucs = null;
        luaEnterBackground = null;
        luaEnterForeground = null;

        // Both tables are disposed last, after every Lua callback that might still use them has
        // run.
        if (returnScriptEnv != null)
        {
            returnScriptEnv.Dispose();
        }

        if (scriptEnv != null)
        {
            scriptEnv.Dispose();
        }

        this.injections = null;
    }

    void OnApplicationFocus(bool focus)
    {
        if (luaApplicationFoucs != null)
        {
            luaApplicationFoucs(returnScriptEnv, focus);
        }
    }

    public void ApplicationDidEnterBackground()
    {
        if (luaEnterBackground != null)
        {
            luaEnterBackground(returnScriptEnv);
        }
    }

    public void ApplicationWillEnterForeground()
    {
        if (luaEnterForeground!=null)
        {
            luaEnterForeground(returnScriptEnv);
        }
    }

    //原生代码调用回调
    public void Native_Callback(string param)
    {
       
    }

    /// <summary>
    /// Null until a script has run and its New has returned an instance.
    /// </summary>
    public LuaTable GetTable()
    {
        return returnScriptEnv;
    }

    public void SetScript(string assetname)
    {
        luaScript = ResourcesManager.LoadMainAppResource(assetname) as TextAsset;
        // luaEnv is assigned only by StartScript, so a non-null value means a script has already
        // started on this component.
        if (luaScript != null && luaEnv == null)
        {
            // Set before StartScript so the later Unity Start callback skips the Lua Start that is
            // called just below.
            isManualSetScript = true;
            StartScript();
            if (luaStart != null)
            {
                luaStart(returnScriptEnv);
            }
        }
        else if (luaEnv != null)
        {
            Debug.LogError("the script was setup!Don't set again");
        }
        else if (luaScript == null)
        {
            Debug.LogError("your script path is error!please check filepath!");
        }
    }
}
