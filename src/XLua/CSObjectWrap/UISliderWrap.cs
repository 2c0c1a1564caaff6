/*
 * Exposes UISlider to Lua: __Register installs an OnPan instance method, a read-only
 * isColliderEnabled getter and a constructor. Each callback finds the translator for the Lua
 * state, reads its arguments from the Lua stack, and turns any C# exception into a Lua error
 * carrying the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class UISliderWrap
    {
        public UISliderWrap() { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(UISlider);
            // OnPan and isColliderEnabled are registered between the begin and end object calls,
            // so they attach to instances, while the class side gets only the constructor.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPan", _m_OnPan);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isColliderEnabled", _g_get_isColliderEnabled);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A new slider is built only when exactly one value is on the stack; any other
                // count falls through to the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    UISlider obj = new UISlider();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // luaL_error raises a Lua error rather than returning normally, so this return
                // only satisfies the signature.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UISlider constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_OnPan(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Stack slot 1 holds the slider being called and slot 2 the Vector2 delta;
                // returning 0 tells Lua that OnPan yields no values.
                UISlider obj = (UISlider)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 delta;
                translator.Get(L, 2, out delta);
                obj.OnPan(delta);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_isColliderEnabled(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UISlider obj = (UISlider)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, obj.isColliderEnabled);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Returns one result to Lua, the boolean pushed above.
            return 1;
        }
    }
}
