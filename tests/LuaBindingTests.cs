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
}
