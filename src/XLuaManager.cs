using System.Collections;
using UnityEngine;
using XLua;

/// <summary>
/// The sub-game's Lua environment, used by every LuaBehaviour. Each game start replaces it with a
/// fresh one, so nothing a previous sub-game left in Lua survives.
/// </summary>
public class XLuaManager : MonoSingleton<XLuaManager>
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

    public IEnumerator RestartGame()
    {
        luaEnv.Dispose();
        luaEnv = new LuaEnv();
        yield break;
    }

    void OnDestroy()
    {
        luaEnv.Dispose();
        luaEnv = null;
    }
}
