/*
 * Tests the Lua managers and the LuaBehaviourMain and LuaBehaviour components: scripts are given
 * as TextAssets or Resources paths, run in the main app's or the sub game's Lua environment, and
 * their returned class table receives the component's hooks. AddScript fills the script fields
 * while the object is inactive, so Awake sees them when it wakes. The Recorder table appends each
 * hook to one global string, so the order of lifecycle calls is compared in a single assert, and
 * Logs shows any logged error.
 */
using System.IO;
using AssetBundleBrowser.AssetBundlePacker;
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
        // The fields are set by reflection on the public luaScript and injections fields, so T
        // must declare both; the TextAsset takes the object's name.
        typeof(T).GetField("luaScript").SetValue(behaviour, new TextAsset(code) { name = name });
        typeof(T).GetField("injections").SetValue(behaviour, injections);
        go.SetActive(true);
        return behaviour;
    }

    // A class table whose hooks append "<hook>[ <arg>];" to the global string calls.
    const string Recorder = @"
local Box = {}
Box.__index = Box
function Box.New() return setmetatable({}, Box) end
local function hook(name) Box[name] = function(self, arg) _G.calls = _G.calls .. name .. (arg == nil and '' or ' ' .. tostring(arg)) .. ';' end end
for _, h in ipairs({'Delete', 'Start', 'OnDestroy', 'OnApplicationFocus', 'ApplicationDidEnterBackground', 'ApplicationWillEnterForeground'}) do hook(h) end
function Box:Awake() _G.calls = 'Awake ' .. self.this.name .. ' ' .. tostring(self.speed and self.speed.intValue) .. ';' end
";

    [Fact]
    public void J18_LuaBehaviourMain_runs_a_class_table_with_its_injections_and_hooks()
    {
        // Lid returns a table with New but no hooks; it is destroyed only after the manager below.
        LuaBehaviourMain lid = AddScript<LuaBehaviourMain>("Lid", "return { New = function() return {} end }");
        AddScript<LuaBehaviourMain>("Plain", "plain = true");
        // The speed injection is read in Awake as self.speed.intValue, giving "Awake Box 7"; the
        // global size stays inside the script's own environment, so the main environment has none.
        LuaBehaviourMain box = AddScript<LuaBehaviourMain>("Box", Recorder + "size = 3\nreturn Box", new Injection { name = "speed", intValue = 7 });
        // Focus is sent before the first frame, so it is recorded ahead of Start.
        box.gameObject.SendMessage("OnApplicationFocus", false);
        Player.Frame();
        box.ApplicationDidEnterBackground();
        box.ApplicationWillEnterForeground();
        // Destroying the object records Delete before OnDestroy.
        Object.Destroy(box.gameObject);
        Player.Frame();

        Assert.Equal("Awake Box 7;OnApplicationFocus false;Start;ApplicationDidEnterBackground;ApplicationWillEnterForeground;Delete;OnDestroy;", MainEnv.Global.Get<string>("calls"));
        Assert.Null(MainEnv.Global.Get<object>("size"));
        // At quit the manager may go first: a script object's later call into its disposed Lua is an exception, logged.
        Object.Destroy(XLuaManagerMain.Instance.gameObject);
        Player.Frame();
        Object.Destroy(lid.gameObject);
        Player.Frame();
        Assert.StartsWith("Exception: ObjectDisposedException", Assert.Single(Logs));
    }

    [Fact]
    public void J19_SetScript_runs_a_main_app_script_once_and_logs_a_second_call_or_a_bad_path()
    {
        ResourcesManager.LoadPattern = new DefaultLoadPattern();
        Directory.CreateDirectory(Application.dataPath + "/Resources/Lua");
        File.WriteAllText(Application.dataPath + "/Resources/Lua/Box.txt", Recorder + "return Box");
        LuaBehaviourMain box = new GameObject("Box").AddComponent<LuaBehaviourMain>();
        // The second SetScript is refused with a logged error; with no injections Awake records
        // "nil".
        box.SetScript("Lua/Box.txt");
        box.SetScript("Lua/Box.txt");
        new GameObject("Other").AddComponent<LuaBehaviourMain>().SetScript("Lua/None.txt");
        Player.Frame();

        Assert.Equal("Awake Box nil;Start;", MainEnv.Global.Get<string>("calls"));
        // Both errors are expected, in this order.
        Assert.Equal(new[] { "Error: the script was setup!Don't set again", "Error: your script path is error!please check filepath!" }, Logs);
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
        // One frame after the restart the earlier global is gone from the fresh environment.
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
        // Thirty frames of 0.02 s are 0.6 s, short of the 1-second wait; thirty more make 1.2 s,
        // and the callback has run once.
        Player.Frames(30, 0.02f);
        Assert.Null(MainEnv.Global.Get<object>("calls"));
        Player.Frames(30, 0.02f);

        Assert.Equal(1L, MainEnv.Global.Get<long>("calls"));
        Assert.Empty(Logs);
    }

    [Fact]
    public void J20_a_sub_game_script_receives_the_collision_and_trigger_messages_its_table_defines()
    {
        // The table defines two of the messages; OnCollisionStay, which it lacks, is sent with
        // DontRequireReceiver and must log nothing.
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

        // The handlers store their arguments on the script's table, read here through
        // returnScriptEnv.
        Assert.Same(collision, ball.returnScriptEnv.Get<Collision>("hit"));
        Assert.Same(zone, ball.returnScriptEnv.Get<Collider2D>("left"));
        // Two message components are expected, matching the two messages the table defines.
        Assert.Equal(2, ball.GetComponents<LuaBehaviourMessageBase>().Length);
        Assert.Empty(Logs);
    }

    [Fact]
    public void A_sub_game_script_that_returns_no_table_gets_no_message_component_and_is_destroyed_quietly()
    {
        // A global function with no returned table gives the object no message component, and
        // destroying it logs nothing.
        LuaBehaviour plain = AddScript<LuaBehaviour>("Plain", "function OnCollisionEnter() end");
        Player.Frame();
        Assert.Empty(plain.GetComponents<LuaBehaviourMessageBase>());
        Object.Destroy(plain.gameObject);
        Player.Frame();

        Assert.Empty(Logs);
    }
}
