using UnityEngine;
using XLua;
using Xunit;

// Lua chunks calling the project's bindings through CS.<Class> on the main app's environment.
public class LuaBindingTests : StandInTest
{
    static LuaEnv Env { get { return XLuaManagerMain.Instance.GetLuaEnv(); } }

    static T Run<T>(string chunk)
    {
        return (T)Env.DoString(chunk)[0];
    }

    [Fact]
    public void J33_Lua_pans_a_UISlider_through_its_binding()
    {
        string result = Run<string>(@"
local go = CS.UnityEngine.GameObject('Slider')
local slider = go:AddComponent(typeof(CS.UISlider))
local before = slider.isColliderEnabled
go:AddComponent(typeof(CS.UnityEngine.BoxCollider))
slider:OnPan(CS.UnityEngine.Vector2(1, 0))
slider:OnPan(CS.UnityEngine.Vector2(1, 0))
return tostring(before) .. ' ' .. tostring(slider.isColliderEnabled) .. ' ' .. slider.value");

        Assert.Equal("false true 0.25", result);
    }

    [Fact]
    public void J31_Lua_hears_an_NGUIEventDelegate_click_and_reads_its_touch_positions()
    {
        NGUIEventDelegate button = new GameObject("Button").AddComponent<NGUIEventDelegate>();
        Env.Global.Set("button", button);
        Env.DoString(@"
button.PixelTouchBeginPos = CS.UnityEngine.Vector2(40, 30)
button:OnSingleClick('+', function(sender) clicked = sender.PixelTouchBeginPos.x end)");
        button.gameObject.SendMessage("OnClick");

        Assert.Equal(40.0, Env.Global.Get<double>("clicked"));
    }

    [Fact]
    public void Binding_events_subscribe_with_plus_unsubscribe_with_minus_and_refuse_other_calls()
    {
        NGUIEventDelegate button = new GameObject("Button").AddComponent<NGUIEventDelegate>();
        Env.Global.Set("button", button);
        Env.DoString(@"
clicks = 0
function count() clicks = clicks + 1 end
button:OnSingleClick('+', count)");
        button.gameObject.SendMessage("OnClick");
        Env.DoString(@"
button:OnSingleClick('-', count)
ok1, err1 = pcall(button.OnSingleClick, button, '*', count)
ok2, err2 = pcall(button.OnSingleClick, button, '+')");
        Player.Frames(30);
        button.gameObject.SendMessage("OnClick");

        Assert.Equal(1L, Env.Global.Get<long>("clicks"));
        Assert.Contains("invalid arguments to NGUIEventDelegate.OnSingleClick!", Env.Global.Get<string>("err1"));
        Assert.Contains("#3 need NGUIEventDelegate.EventParams!", Env.Global.Get<string>("err2"));
    }
}
