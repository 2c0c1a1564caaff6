using UnityEngine;
using XLua;
using Xunit;

// The Lua managers and script components, driven through the stand-in's frames.
public class LuaTests : StandInTest
{
    static LuaEnv MainEnv { get { return XLuaManagerMain.Instance.GetLuaEnv(); } }

    // An object made inactive, given the script and the injections, then woken as a scene loads it.
    static T AddScript<T>(string name, string code, params Injection[] injections) where T : MonoBehaviour
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        T behaviour = go.AddComponent<T>();
        typeof(T).GetField("luaScript").SetValue(behaviour, new TextAsset(code) { name = name });
        typeof(T).GetField("injections").SetValue(behaviour, injections);
        go.SetActive(true);
        return behaviour;
    }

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

    [Fact]
    public void J20_a_sub_game_script_receives_the_collision_and_trigger_messages_its_table_defines()
    {
        LuaBehaviour ball = AddScript<LuaBehaviour>("Ball", @"
local Ball = {}
function Ball.New() return setmetatable({}, {__index = Ball}) end
function Ball:OnCollisionEnter(col) self.hit = col end
function Ball:OnTriggerExit2D(col) self.left = col end
return Ball");
        Collision collision = new Collision();
        Collider2D zone = new GameObject("Zone").AddComponent<BoxCollider2D>();
        ball.gameObject.SendMessage("OnCollisionEnter", collision);
        ball.gameObject.SendMessage("OnTriggerExit2D", zone);
        ball.gameObject.SendMessage("OnCollisionStay", collision, SendMessageOptions.DontRequireReceiver);

        Assert.Same(collision, ball.returnScriptEnv.Get<Collision>("hit"));
        Assert.Same(zone, ball.returnScriptEnv.Get<Collider2D>("left"));
        Assert.Equal(2, ball.GetComponents<LuaBehaviourMessageBase>().Length);
        Assert.Empty(Logs);
    }

    [Fact]
    public void A_sub_game_script_that_returns_no_table_gets_no_message_component_and_is_destroyed_quietly()
    {
        LuaBehaviour plain = AddScript<LuaBehaviour>("Plain", "function OnCollisionEnter() end");
        Player.Frame();
        Assert.Empty(plain.GetComponents<LuaBehaviourMessageBase>());
        Object.Destroy(plain.gameObject);
        Player.Frame();

        Assert.Empty(Logs);
    }
}
