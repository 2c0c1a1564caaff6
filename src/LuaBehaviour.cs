using UnityEngine;
using XLua;
using System;

/// <summary>
/// The sub-game's twin of LuaBehaviourMain: the script runs on XLuaManager's environment, and a
/// class table's collision and trigger hooks get their message components.
/// </summary>
public class LuaBehaviour : MonoBehaviour
{
    public TextAsset luaScript;
    public Injection[] injections;

    private Action<LuaTable> luaAwake = null;
    private Action<LuaTable> luaStart = null;
    private Action<LuaTable> luaOnDestroy = null;
    private Action<LuaTable, bool> luaApplicationFoucs = null;
    public LuaTable scriptEnv = null;
    /// <summary>
    /// Holds the table the script returns, then is replaced by the instance its New creates.
    /// </summary>
    public LuaTable returnScriptEnv = null;

    void Awake()
    {
        // Without a script no environment is built and every hook stays null, so Start, OnDestroy
        // and focus do nothing.
        if (luaScript == null)
        {
            return;
        }

        LuaEnv luaEnv = XLuaManager.Instance.GetLuaEnv();
        scriptEnv = luaEnv.NewTable();

        // With __index pointing at the globals, the script reads global names through its
        // environment, while its assignments stay in scriptEnv.
        LuaTable meta = luaEnv.NewTable();
        meta.Set("__index", luaEnv.Global);
        scriptEnv.SetMetaTable(meta);
        // Only the C# reference to the metatable is released; scriptEnv still holds the table.
        meta.Dispose();
        scriptEnv.Set("this", this);
        if (injections != null)
        {
            for (int i = 0; i < injections.Length; i++)
            {
                scriptEnv.Set(injections[i].name, injections[i]);
            }
        }

        // The script's name is used as the chunk name in Lua error messages.
        object[] res = luaEnv.DoString(luaScript.text, luaScript.name, scriptEnv);
        // A script that returns nothing is only run; no instance, hooks or message components
        // follow.
        if (res != null && res.Length > 0)
        {
            returnScriptEnv = res[0] as LuaTable;
            // New is called with no arguments, and its first result becomes the instance.
            LuaFunction luaNew = returnScriptEnv.Get<LuaFunction>("New");
            res = luaNew.Call();
            returnScriptEnv = res[0] as LuaTable;

            // this and the injections are set on the instance as well, so its methods can reach
            // them through self.
            returnScriptEnv.Set("this", this);
            if (injections != null)
            {
                for (int i = 0; i < injections.Length; i++)
                {
                    returnScriptEnv.Set(injections[i].name, injections[i]);
                }
            }

            // Each hook is captured once here, so later changes to these fields of the table are
            // not picked up.
            returnScriptEnv.Get("Awake", out luaAwake);
            returnScriptEnv.Get("Start", out luaStart);
            returnScriptEnv.Get("OnDestroy", out luaOnDestroy);
            returnScriptEnv.Get("OnApplicationFocus", out luaApplicationFoucs);

            AddMessageBehaviour<LuaCollisionBehaviour>("OnCollisionEnter", "OnCollisionExit");
            AddMessageBehaviour<LuaCollisionStayBehaviour>("OnCollisionStay");
            AddMessageBehaviour<LuaCollisionBehaviour2D>("OnCollisionEnter2D", "OnCollisionExit2D");
            AddMessageBehaviour<LuaCollisionStayBehaviour2D>("OnCollisionStay2D");
            AddMessageBehaviour<LuaTriggerBehaviour>("OnTriggerEnter", "OnTriggerExit");
            AddMessageBehaviour<LuaTriggerBehaviour2D>("OnTriggerEnter2D", "OnTriggerExit2D");
        }

        // Awake runs only after the hooks and message components are in place.
        if (luaAwake != null)
        {
            luaAwake(returnScriptEnv);
        }
    }

    // A message component costs a physics callback, so it is added only when the table has one of its hooks.
    void AddMessageBehaviour<T>(params string[] hooks) where T : LuaBehaviourMessageBase
    {
        foreach (string hook in hooks)
        {
            // The hooks are checked in order, and the first one found adds the component. A table
            // with both Enter and Exit hooks still gets only one component.
            if (returnScriptEnv.Get<LuaFunction>(hook) != null)
            {
                gameObject.AddComponent<T>().Setup(this);
                return;
            }
        }
    }

    void Start()
    {
        if (luaStart != null)
        {
            luaStart(returnScriptEnv);
        }
    }

    void OnDestroy()
    {
        if (returnScriptEnv != null)
        {
            // The table's Delete runs before its own OnDestroy hook.
            LuaFunction luaDelete = returnScriptEnv.Get<LuaFunction>("Delete");
            luaDelete.Call(returnScriptEnv);
        }

        if (luaOnDestroy != null)
        {
            luaOnDestroy(returnScriptEnv);
        }
        luaOnDestroy = null;
        luaStart = null;

        // scriptEnv is disposed only after the Lua calls above, which may still use it.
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
}
