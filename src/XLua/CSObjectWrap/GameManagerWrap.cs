/*
 * Exposes GameManager to Lua through xLua. __Register binds Lua names to the static callbacks
 * below: one constructor, four methods, one event entry and a getter and setter for each of two
 * members. Each callback looks up the translator for the calling Lua state, takes the GameManager
 * from stack slot 1 (the object in a Lua obj:Method(...) call) and reads any further arguments
 * from slots 2 and 3. It then calls the C# member and pushes any result, and the int it returns is
 * how many values it leaves for Lua. Any C# exception is caught and turned into a Lua error
 * carrying the exception text.
 */
using System;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GameManagerWrap
    {
        public GameManagerWrap() { }
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(GameManager);
            // The counts 5, 2 and 2 match the registrations that follow: five METHOD_IDX entries
            // (four methods plus the event), two getters and two setters.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 2, 2, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartGame", _m_StartGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "QuitGame", _m_QuitGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGameStateInfo", _m_GetGameStateInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAppResInfo", _m_GetAppResInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "onStartGameCallback", _e_onStartGameCallback);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SummaryInfo", _g_get_SummaryInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "localGameStateInfo", _g_get_localGameStateInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SummaryInfo", _s_set_SummaryInfo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "localGameStateInfo", _s_set_localGameStateInfo);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the function Lua calls to construct a GameManager from the
            // class table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call with exactly one stack value, meaning no constructor arguments,
                // builds an instance. Any other count skips this block and reaches the
                // invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    var gameManager = new GameManager();
                    // The new object is pushed as the single return value, so Lua receives the
                    // instance.
                    translator.Push(L, gameManager);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameManager constructor!");
        }
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _m_StartGame(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 does not hold a GameManager, the cast or the method call that follows
                // throws. The catch then reports the failure as a Lua error instead of letting it
                // escape.
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is read as the game name without a type check before it is passed on.
                System.String gameName = LuaAPI.lua_tostring(L, 2);
                gameManager.StartGame(gameName);
                // Returning 0 tells Lua that this void method leaves no results.
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _m_QuitGame(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                // QuitGame takes no arguments, so only slot 1 is read.
                gameManager.QuitGame();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _m_GetGameStateInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                System.String gameName = LuaAPI.lua_tostring(L, 2);
                // The returned GameStateInfo is pushed back through the translator, which is why
                // the callback returns 1.
                MainApp.GameStateInfo result = gameManager.GetGameStateInfo(gameName);
                translator.Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _m_GetAppResInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                System.String gameName = LuaAPI.lua_tostring(L, 2);
                // Same pattern as GetGameStateInfo: name from slot 2, one pushed result of type
                // AppResInfo.
                MainApp.AppResInfo result = gameManager.GetAppResInfo(gameName);
                translator.Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _g_get_SummaryInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                // The getter pushes the current value and returns 1 after the try block. The catch
                // path returns the Lua error instead.
                translator.Push(L, gameManager.SummaryInfo);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _g_get_localGameStateInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                // Same getter pattern as SummaryInfo, reading the localGameStateInfo member.
                translator.Push(L, gameManager.localGameStateInfo);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _s_set_SummaryInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                // For a setter, slot 2 holds the assigned value. GetObject converts it to
                // SummaryModel, and the setter returns 0 because assignment yields nothing to Lua.
                gameManager.SummaryInfo = (MainApp.SummaryModel)translator.GetObject(L, 2, typeof(MainApp.SummaryModel));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _s_set_localGameStateInfo(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                // Same setter pattern, converting slot 2 to LocalGameStateInfo.
                gameManager.localGameStateInfo = (MainApp.LocalGameStateInfo)translator.GetObject(L, 2, typeof(MainApp.LocalGameStateInfo));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int _e_onStartGameCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The argument count is read first because the check below depends on it. The
                // expected Lua form is obj:onStartGameCallback("+", fn) or
                // obj:onStartGameCallback("-", fn).
                int argCount = LuaAPI.lua_gettop(L);
                GameManager gameManager = (GameManager)translator.FastGetCSObj(L, 1);
                // The delegate comes from slot 3. A missing or unconvertible value fails here,
                // before the operator in slot 2 is examined.
                GameManager.OnStartGameCallback callback = translator.GetDelegate<GameManager.OnStartGameCallback>(L, 3);
                if (callback == null)
                {
                    return LuaAPI.luaL_error(L, "#3 need GameManager.OnStartGameCallback!");
                }
                // The call is accepted only with exactly three stack values and slot 2 equal to
                // "+" to subscribe or "-" to unsubscribe. For example, ("*", fn) or an extra
                // fourth argument falls through to the error after the try block.
                if (argCount == 3)
                {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        // The handler is added to the C# event with +=, so the same Lua function
                        // must be passed with "-" to remove it.
                        gameManager.onStartGameCallback += callback;
                        return 0;
                    }
                    else if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gameManager.onStartGameCallback -= callback;
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // This point is reached when the argument count is not three or the operator string is
            // neither "+" nor "-".
            LuaAPI.luaL_error(L, "invalid arguments to GameManager.onStartGameCallback!");
            return 0;
        }
    }
}
