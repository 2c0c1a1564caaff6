/*
 * Exposes the CircleTip component to Lua through xLua. __Register installs every instance callback
 * (methods, field getters, field setters) on CircleTip's object metatable and installs
 * __CreateInstance as the class constructor. Each callback looks up the ObjectTranslator for the
 * calling Lua state and reads the target instance from stack slot 1 through Self. It converts the
 * remaining slots to C# values, calls the member, pushes any result and returns how many values it
 * left for Lua. Any exception a callback catches becomes a Lua error through Fail, and calls whose
 * arguments match no accepted shape also raise a Lua error.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaFunc = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class CircleTipWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(CircleTip);
            // The counts passed here line up with the registrations that follow: 0 metamethods, 9
            // methods, 10 getters and 10 setters. When a registration is added or removed below,
            // the matching count has to change with it.
            Utils.BeginObjectRegister(type, L, translator, 0, 9, 10, 10, -1);

            // Each name becomes a key Lua can call with colon syntax, so tip:Play() arrives with
            // the instance in slot 1. That is the layout Self depends on.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayAnimation", _m_PlayAnimation);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ActiveUpdate", _m_ActiveUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Play", _m_Play);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanPlay", _m_CanPlay);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AniFinish", _m_AniFinish);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Stop", _m_Stop);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopAnimation", _m_StopAnimation);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveTipsObject", _m_RemoveTipsObject);
            // The event goes into the method table instead of getter/setter slots, so Lua
            // subscribes with tip:OnPlayFinish("+", fn) and unsubscribes with "-" (see
            // _e_OnPlayFinish).
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayFinish", _e_OnPlayFinish);

            // Getter and setter names match the C# field names exactly, so Lua reads and writes
            // them as tip.m_interval and so on. Each name appears in both lists, which makes every
            // exposed field both readable and writable from Lua.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_animation", _g_get_m_animation);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_updateOpen", _g_get_m_updateOpen);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_interval", _g_get_m_interval);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_aniName", _g_get_m_aniName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_fromList", _g_get_m_fromList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_moveList", _g_get_m_moveList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_autoMoveSavePosition", _g_get_m_autoMoveSavePosition);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_useTipsObject", _g_get_m_useTipsObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_moveToTipsObjectPlay", _g_get_m_moveToTipsObjectPlay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_tipsObjectList", _g_get_m_tipsObjectList);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_animation", _s_set_m_animation);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_updateOpen", _s_set_m_updateOpen);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_interval", _s_set_m_interval);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_aniName", _s_set_m_aniName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_fromList", _s_set_m_fromList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_moveList", _s_set_m_moveList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_autoMoveSavePosition", _s_set_m_autoMoveSavePosition);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_useTipsObject", _s_set_m_useTipsObject);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_moveToTipsObjectPlay", _s_set_m_moveToTipsObjectPlay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_tipsObjectList", _s_set_m_tipsObjectList);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Registers __CreateInstance as the constructor, which makes the class table callable
            // from Lua as CircleTip().
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        private static int Fail(IntPtr L, Exception ex)
        {
            // Folds the whole exception text into the Lua error message, so Lua-side error
            // handlers see the C# exception type and message. Every callback's catch block routes
            // through here.
            return LuaAPI.luaL_error(L, "c# exception:" + ex);
        }

        private static CircleTip Self(ObjectTranslator translator, IntPtr L)
        {
            // Slot 1 is the receiver because Lua colon calls pass self first. If that slot does
            // not hold a CircleTip, the cast throws inside the caller's try block and ends up in
            // Fail.
            return (CircleTip)translator.FastGetCSObj(L, 1);
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The only accepted shape is a single stack value, which is the class table itself
                // when Lua calls CircleTip() with no arguments. Any extra argument skips this
                // block and reaches the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    CircleTip created = new CircleTip();
                    // Pushing the new object hands Lua a reference to it, and returning 1 tells
                    // Lua that one value was produced.
                    translator.Push(L, created);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            // Reached only when the argument count check failed. An exception inside the try block
            // takes the Fail path instead.
            return LuaAPI.luaL_error(L, "invalid arguments to CircleTip constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_PlayAnimation(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CircleTip tip = Self(translator, L);
                // The argument is read without a type check. A Lua number arrives converted to its
                // string form, and the value is not validated before PlayAnimation receives it.
                string aniName = LuaAPI.lua_tostring(L, 2);
                tip.PlayAnimation(aniName);
                return 0;
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_ActiveUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CircleTip tip = Self(translator, L);
                // The count includes the receiver in slot 1, so 3 means two explicit arguments and
                // 2 means one.
                int argCount = LuaAPI.lua_gettop(L);

                // Both extra slots must be real Lua booleans. A call such as tip:ActiveUpdate(1,
                // true) or tip:ActiveUpdate(nil, true) matches neither branch and ends in the
                // error at the bottom.
                if (argCount == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool active = LuaAPI.lua_toboolean(L, 2);
                    bool isLast = LuaAPI.lua_toboolean(L, 3);
                    tip.ActiveUpdate(active, isLast);
                    return 0;
                }
                // The one-argument form fills the second flag with false. For example,
                // tip:ActiveUpdate(true) becomes ActiveUpdate(true, false).
                if (argCount == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool active = LuaAPI.lua_toboolean(L, 2);
                    tip.ActiveUpdate(active, false);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            // Reached only when neither overload branch matched; argument counts other than 2 or 3
            // also land here.
            return LuaAPI.luaL_error(L, "invalid arguments to CircleTip.ActiveUpdate!");
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_Play(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Takes no arguments, and extra Lua arguments are ignored instead of being
                // rejected.
                Self(translator, L).Play();
                return 0;
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_CanPlay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                bool canPlay = Self(translator, L).CanPlay();
                // The C# bool becomes a Lua boolean, and the return value of 1 makes it the single
                // result Lua receives.
                LuaAPI.lua_pushboolean(L, canPlay);
                return 1;
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_AniFinish(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CircleTip tip = Self(translator, L);
                // Same unchecked string conversion as in _m_PlayAnimation.
                string aniName = LuaAPI.lua_tostring(L, 2);
                tip.AniFinish(aniName);
                return 0;
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_Stop(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CircleTip tip = Self(translator, L);
                int argCount = LuaAPI.lua_gettop(L);

                // Three overloads are tried from most arguments to fewest. tip:Stop(a, b) passes
                // both flags through, tip:Stop(a) becomes Stop(a, true), and tip:Stop() becomes
                // Stop(true, true).
                if (argCount == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool copyAni = LuaAPI.lua_toboolean(L, 2);
                    bool updateOpen = LuaAPI.lua_toboolean(L, 3);
                    tip.Stop(copyAni, updateOpen);
                    return 0;
                }
                // As with ActiveUpdate, a non-boolean in slot 2 matches no branch instead of being
                // coerced, and the call errors.
                if (argCount == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool copyAni = LuaAPI.lua_toboolean(L, 2);
                    tip.Stop(copyAni, true);
                    return 0;
                }
                // Only the bare receiver is accepted here, so tip:Stop(nil) has a count of 2 with
                // a nil in slot 2 and fails the boolean check above.
                if (argCount == 1)
                {
                    tip.Stop(true, true);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CircleTip.Stop!");
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_StopAnimation(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Like Play, this ignores any extra Lua arguments.
                Self(translator, L).StopAnimation();
                return 0;
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _m_RemoveTipsObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CircleTip tip = Self(translator, L);
                // The translator converts slot 2 to a GameObject before the call. The cast throws
                // if that conversion yields some other type, and the exception goes to Fail.
                GameObject go = (GameObject)translator.GetObject(L, 2, typeof(GameObject));
                tip.RemoveTipsObject(go);
                return 0;
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_animation(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Reference-typed fields (the Animation and the lists) are pushed through the
                // translator as objects. Value fields use the direct Lua push calls instead.
                translator.Push(L, Self(translator, L).m_animation);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_updateOpen(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Pushes the field as a Lua boolean, following the same one-value pattern as the
                // other getters.
                LuaAPI.lua_pushboolean(L, Self(translator, L).m_updateOpen);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_interval(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The float field is widened to a Lua number. Its setter narrows it back, so
                // reading after a write can differ slightly from the written Lua value.
                LuaAPI.lua_pushnumber(L, Self(translator, L).m_interval);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_aniName(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Pushes the current string value of the field.
                LuaAPI.lua_pushstring(L, Self(translator, L).m_aniName);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_fromList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Pushes the list object through the translator, the same way as the other
                // reference-typed getters.
                translator.Push(L, Self(translator, L).m_fromList);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_moveList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Self(translator, L).m_moveList);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_autoMoveSavePosition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Boolean fields are pushed directly without going through the translator.
                LuaAPI.lua_pushboolean(L, Self(translator, L).m_autoMoveSavePosition);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_useTipsObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).m_useTipsObject);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_moveToTipsObjectPlay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaAPI.lua_pushboolean(L, Self(translator, L).m_moveToTipsObjectPlay);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _g_get_m_tipsObjectList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same pattern as m_fromList: the translator pushes the list object to Lua.
                translator.Push(L, Self(translator, L).m_tipsObjectList);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_animation(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The value in slot 2 is converted by the translator with Animation as the
                // requested type, then cast before assignment.
                Self(translator, L).m_animation = (Animation)translator.GetObject(L, 2, typeof(Animation));
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_updateOpen(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Uses Lua truthiness: only nil and false give false, so tip.m_updateOpen = 0
                // stores true.
                Self(translator, L).m_updateOpen = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_interval(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The double from Lua is narrowed to float. For example, 0.1 is stored as the
                // nearest float, which reads back as 0.100000001490116.
                Self(translator, L).m_interval = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_aniName(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same unchecked string read as the method wrappers: a number is stored in its
                // string form.
                Self(translator, L).m_aniName = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_fromList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The translator converts slot 2 with the requested List<GameObject> type, and the
                // cast throws if the result is a different type.
                Self(translator, L).m_fromList = (List<GameObject>)translator.GetObject(L, 2, typeof(List<GameObject>));
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_moveList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The element type is the nested CircleTip.MoveToGameObject, so the Lua value must
                // convert to a list of that exact type for the cast to succeed.
                Self(translator, L).m_moveList = (List<CircleTip.MoveToGameObject>)translator.GetObject(L, 2, typeof(List<CircleTip.MoveToGameObject>));
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_autoMoveSavePosition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same Lua truthiness rule as m_updateOpen.
                Self(translator, L).m_autoMoveSavePosition = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_useTipsObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same Lua truthiness rule as m_updateOpen.
                Self(translator, L).m_useTipsObject = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_moveToTipsObjectPlay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same Lua truthiness rule as m_updateOpen.
                Self(translator, L).m_moveToTipsObjectPlay = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _s_set_m_tipsObjectList(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same conversion and cast as m_fromList.
                Self(translator, L).m_tipsObjectList = (List<GameObject>)translator.GetObject(L, 2, typeof(List<GameObject>));
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaFunc))]
        private static int _e_OnPlayFinish(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The count is taken before any work, but the delegate is fetched first and the
                // count is checked only after that.
                int argCount = LuaAPI.lua_gettop(L);
                CircleTip tip = Self(translator, L);
                // Slot 3 is converted to the event's delegate type before the operator is
                // examined. A missing or non-callable third argument therefore produces this
                // specific message, even when the operator string is also wrong.
                CircleTip.EventPlayFinish handler = translator.GetDelegate<CircleTip.EventPlayFinish>(L, 3);
                if (handler == null)
                {
                    return LuaAPI.luaL_error(L, "#3 need CircleTip.EventPlayFinish!");
                }

                // The required shape is (self, op, handler). With any other count, or an op string
                // other than "+" or "-", control falls through to the generic error below.
                if (argCount == 3)
                {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        // Adding subscribes the Lua-backed delegate, so the event invokes it
                        // whenever OnPlayFinish is raised.
                        tip.OnPlayFinish += handler;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        // Unsubscribing removes only a delegate the event considers equal to one
                        // previously added.
                        tip.OnPlayFinish -= handler;
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                return Fail(L, ex);
            }
            // The error is raised here, and the return value of 0 follows it.
            LuaAPI.luaL_error(L, "invalid arguments to CircleTip.OnPlayFinish!");
            return 0;
        }
    }
}
