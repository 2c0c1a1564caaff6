using System;
using UnityEngine;
using XLua;

/// <summary>
/// The main app's Lua environment, shared by every LuaBehaviourMain. It lives as long as the
/// manager does.
/// </summary>
public class XLuaManagerMain : MonoSingleton<XLuaManagerMain>
{
    private LuaEnv luaEnv = null;

    void Awake()
    {
        XLua.CSObjectWrap.XLuaGenAutoRegister.Register();
        luaEnv = new LuaEnv();
    }

    public LuaEnv GetLuaEnv()
    {
        return luaEnv;
    }

    public void SafeDoString(string scriptContent)
    {
        try
        {
            luaEnv.DoString(scriptContent);
        }
        catch (Exception ex)
        {
            Debug.LogError("xLua exception : " + ex.Message);
        }
    }

    void OnDestroy()
    {
        luaEnv.Dispose();
        luaEnv = null;
    }
}
