// Stands in for xLua's native layer (XLua.LuaDLL.Lua, lua_CSFunction) and its attributes, enums
// (LuaTypes, GenFlag, LuaCallCSharp, MonoPInvokeCallback): the C API calls the bindings make,
// handed on to Lua 5.4 through the NuGet package KeraLua.
using System;
using System.Text;
using KLua = KeraLua.Lua;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        // A Lua error must not longjmp across managed frames: luaL_error only records the message.
        // The adapter around every registered function raises it from the Lua side on return.
        [ThreadStatic] internal static string pendingError;

        static KLua S(IntPtr L)
        {
            return KLua.FromIntPtr(L);
        }

        public static int luaL_error(IntPtr L, string msg)
        {
            pendingError = msg ?? "";
            return 0;
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)(int)S(L).Type(idx);
        }

        public static int lua_gettop(IntPtr L)
        {
            return S(L).GetTop();
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return S(L).ToBoolean(idx);
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] bytes = S(L).ToBuffer(idx, false);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return S(L).ToNumber(idx);
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return S(L).IsNil(idx);
        }

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            return (int)lua_toint64(L, idx);
        }

        public static long lua_toint64(IntPtr L, int idx)
        {
            KLua s = S(L);
            return s.IsInteger(idx) ? s.ToInteger(idx) : (long)s.ToNumber(idx);
        }

        public static bool xlua_is_eq_str(IntPtr L, int idx, string str)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TSTRING && lua_tostring(L, idx) == str;
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
                S(L).PushNil();
            else
                S(L).PushBuffer(Encoding.UTF8.GetBytes(str));
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            S(L).PushNumber(number);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            S(L).PushBoolean(value);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            S(L).PushInteger(value);
        }

        public static IntPtr lua_touserdata(IntPtr L, int idx)
        {
            return S(L).ToUserData(idx);
        }

        public static void lua_pushlightuserdata(IntPtr L, IntPtr p)
        {
            S(L).PushLightUserData(p);
        }
    }
}

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public enum GenFlag
    {
        No = 0,
    }

    // Marks a class (or a type list) as reached from Lua; here every public member is reached by reflection anyway.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field)]
    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
