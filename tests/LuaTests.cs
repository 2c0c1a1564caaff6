using UnityEngine;
using XLua;
using Xunit;

// The Lua managers and script components, driven through the stand-in's frames.
public class LuaTests : StandInTest
{
    static LuaEnv MainEnv { get { return XLuaManagerMain.Instance.GetLuaEnv(); } }

    [Fact]
    public void SafeDoString_logs_a_Lua_error_instead_of_throwing()
    {
        XLuaManagerMain.Instance.SafeDoString("error('no scene')");

        Assert.Single(Logs);
        Assert.StartsWith("Error: ", Logs[0]);
        Assert.Contains("no scene", Logs[0]);
    }

    [Fact]
    public void RestartGame_gives_the_sub_game_a_fresh_environment()
    {
        XLuaManager manager = XLuaManager.Instance;
        manager.GetLuaEnv().DoString("left = 'over'");
        manager.StartCoroutine(manager.RestartGame());
        Player.Frame();

        Assert.Null(manager.GetLuaEnv().Global.Get<object>("left"));
    }

    [Fact]
    public void J21_Coroutine_Runner_yields_for_Lua_then_calls_back_once()
    {
        XLuaManagerMain.Instance.SafeDoString(@"
local runner = CS.UnityEngine.GameObject('Runner'):AddComponent(typeof(CS.Coroutine_Runner))
runner:YieldAndCallback(CS.UnityEngine.WaitForSeconds(1), function() calls = (calls or 0) + 1 end)");
        Player.Frames(30, 0.02f);
        Assert.Null(MainEnv.Global.Get<object>("calls"));
        Player.Frames(30, 0.02f);

        Assert.Equal(1L, MainEnv.Global.Get<long>("calls"));
        Assert.Empty(Logs);
    }
}
