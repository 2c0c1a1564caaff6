/*
 * Exposes MoveInOutScreenAdapter to Lua scripts through xLua. __Register fills the class's Lua
 * tables, mapping five method names, twelve property getters and twelve matching setters to static
 * callbacks, and installs a parameterless constructor. Every callback gets the raw Lua state,
 * finds the ObjectTranslator bound to that state, reads the target object from stack slot 1 and
 * any arguments from slot 2 upward, then calls into the adapter and pushes any result back.
 * Optional is2D and completion-callback arguments are resolved by counting stack slots and
 * checking Lua types; when they are left out, is2D defaults to true and the callback to null. Any
 * C# exception thrown inside a callback becomes a Lua error through luaL_error, so it never
 * unwinds across the native boundary.
 */
using System;
using UnityEngine;
using XLua;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    public class MoveInOutScreenAdapterWrap 
    {
        /// <summary>
        /// Called once per Lua state to bind the type. The translator lookup here and in every
        /// callback uses the state pointer L as the key, so each callback works with whichever Lua
        /// state invoked it.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(MoveInOutScreenAdapter);
            // The counts 5, 12 and 12 equal the number of METHOD_IDX, GETTER_IDX and SETTER_IDX
            // registrations below. Keep them in step when a member is added to or removed from
            // this list.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 12, 12, -1);
            // Method entries are called from Lua with colon syntax, as in obj:SetOutScreen(false).
            // That syntax puts the adapter in slot 1, which is where every _m_ callback reads it.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetOutScreenPoint", _m_GetOutScreenPoint);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetOutScreen", _m_SetOutScreen);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetOutScreenAndMoveIn", _m_SetOutScreenAndMoveIn);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveOut", _m_MoveOut);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetOldPos", _m_ResetOldPos);
            // Getter entries serve plain field reads such as obj.InTime. Each handler pushes
            // exactly one value.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OldPos", _g_get_OldPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Anchor", _g_get_Anchor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "InDelay", _g_get_InDelay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "InTime", _g_get_InTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "InEase", _g_get_InEase);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OutDelay", _g_get_OutDelay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OutTime", _g_get_OutTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OutEase", _g_get_OutEase);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SizeObject", _g_get_SizeObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Type", _g_get_Type);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Size", _g_get_Size);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SizeScale", _g_get_SizeScale);
            // Setters reuse the getter names, so obj.InTime = 0.5 goes to a different handler than
            // a read of obj.InTime. The assigned value arrives in slot 2.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OldPos", _s_set_OldPos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Anchor", _s_set_Anchor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "InDelay", _s_set_InDelay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "InTime", _s_set_InTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "InEase", _s_set_InEase);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OutDelay", _s_set_OutDelay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OutTime", _s_set_OutTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OutEase", _s_set_OutEase);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SizeObject", _s_set_SizeObject);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Type", _s_set_Type);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Size", _s_set_Size);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SizeScale", _s_set_SizeScale);
            // Closes the instance-member tables. The null arguments supply no extra handlers
            // beyond those registered above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Registers __CreateInstance as the function run when Lua calls the class itself to
            // build a new adapter.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        /// <summary>
        /// Builds a new adapter from Lua. The only form accepted is a call with nothing on the
        /// stack but the single slot checked below.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack of exactly one slot is the only shape that constructs. Any other count
                // skips this block and falls through to the invalid-arguments error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    MoveInOutScreenAdapter gen_ret = new MoveInOutScreenAdapter();
                    // Hands the new object to the translator, which pushes a Lua-side reference to
                    // it as the single return value.
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                // luaL_error raises a Lua error. Its int result is returned only to satisfy the
                // callback signature. The message appends the exception's ToString text, which
                // includes its stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no accepted argument shape matched, so the error names the constructor
            // rather than an exception.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MoveInOutScreenAdapter constructor!");
        }
        /// <summary>
        /// Lua signature is obj:GetOutScreenPoint([is2D]). It returns one Vector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_GetOutScreenPoint(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the adapter from slot 1. The cast throws if that slot holds
                // some other type, and the catch below reports it as a Lua error.
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
                // The optional flag must be a real Lua boolean. A number or string in slot 2
                // matches neither branch, and the call ends in the invalid-arguments error.
                if (gen_param_count == 2 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool is2D = LuaDLL.Lua.lua_toboolean(L, 2);
                    Vector3 gen_ret = gen_to_be_invoked.GetOutScreenPoint(is2D);
                    // Uses the translator's dedicated Vector3 push, and the return of 1 tells Lua
                    // that one result is on the stack.
                    translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                // With only the object on the stack, is2D defaults to true. For example,
                // obj:GetOutScreenPoint() has one slot and becomes GetOutScreenPoint(true), while
                // obj:GetOutScreenPoint(false) has two slots and passes false.
                if (gen_param_count == 1)
                {
                    Vector3 gen_ret = gen_to_be_invoked.GetOutScreenPoint(true);
                    translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MoveInOutScreenAdapter.GetOutScreenPoint!");
        }
        /// <summary>
        /// Lua signature is obj:SetOutScreen([is2D]). It returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_SetOutScreen(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
                // Same overload test as GetOutScreenPoint: exactly two slots with a boolean in
                // slot 2.
                if (gen_param_count == 2 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool is2D = LuaDLL.Lua.lua_toboolean(L, 2);
                    gen_to_be_invoked.SetOutScreen(is2D);
                    // Returning 0 tells Lua that the call produced no results.
                    return 0;
                }
                // The one-slot form applies the default is2D of true.
                if (gen_param_count == 1)
                {
                    gen_to_be_invoked.SetOutScreen(true);
                    return 0;
                }
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MoveInOutScreenAdapter.SetOutScreen!");
        }
        /// <summary>
        /// Lua signature is obj:SetOutScreenAndMoveIn([callback[, is2D]]). Arguments are
        /// positional, so is2D can only be given when a callback value is also present in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_SetOutScreenAndMoveIn(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
                // The longest form is tested first: callback in slot 2 must be assignable to
                // MoveFinish, and slot 3 must be a boolean.
                if (gen_param_count == 3 && translator.Assignable<MoveInOutScreenAdapter.MoveFinish>(L, 2) && LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    // GetDelegate turns the Lua value in slot 2 into a MoveFinish delegate that
                    // the adapter can invoke when the move finishes.
                    MoveInOutScreenAdapter.MoveFinish cb = translator.GetDelegate<MoveInOutScreenAdapter.MoveFinish>(L, 2);
                    bool is2D = LuaDLL.Lua.lua_toboolean(L, 3);
                    gen_to_be_invoked.SetOutScreenAndMoveIn(cb, is2D);
                    return 0;
                }
                // The two-slot form keeps the callback and defaults is2D to true.
                if (gen_param_count == 2 && translator.Assignable<MoveInOutScreenAdapter.MoveFinish>(L, 2))
                {
                    MoveInOutScreenAdapter.MoveFinish cb = translator.GetDelegate<MoveInOutScreenAdapter.MoveFinish>(L, 2);
                    gen_to_be_invoked.SetOutScreenAndMoveIn(cb, true);
                    return 0;
                }
                // With only the object, the move starts with no completion callback and is2D set
                // to true.
                if (gen_param_count == 1)
                {
                    gen_to_be_invoked.SetOutScreenAndMoveIn(null, true);
                    return 0;
                }
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any other shape, for example three slots where slot 3 is not a boolean.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MoveInOutScreenAdapter.SetOutScreenAndMoveIn!");
        }
        /// <summary>
        /// Lua signature is obj:MoveOut([callback[, is2D]]). Overload resolution is the same as for
        /// SetOutScreenAndMoveIn.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_MoveOut(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
                // Three slots: a MoveFinish-compatible value in slot 2 and a boolean in slot 3.
                if (gen_param_count == 3 && translator.Assignable<MoveInOutScreenAdapter.MoveFinish>(L, 2) && LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    MoveInOutScreenAdapter.MoveFinish cb = translator.GetDelegate<MoveInOutScreenAdapter.MoveFinish>(L, 2);
                    bool is2D = LuaDLL.Lua.lua_toboolean(L, 3);
                    gen_to_be_invoked.MoveOut(cb, is2D);
                    return 0;
                }
                // Two slots: the callback from slot 2, with is2D defaulting to true.
                if (gen_param_count == 2 && translator.Assignable<MoveInOutScreenAdapter.MoveFinish>(L, 2))
                {
                    MoveInOutScreenAdapter.MoveFinish cb = translator.GetDelegate<MoveInOutScreenAdapter.MoveFinish>(L, 2);
                    gen_to_be_invoked.MoveOut(cb, true);
                    return 0;
                }
                // One slot: no callback, and is2D is true.
                if (gen_param_count == 1)
                {
                    gen_to_be_invoked.MoveOut(null, true);
                    return 0;
                }
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MoveInOutScreenAdapter.MoveOut!");
        }
        /// <summary>
        /// Lua signature is obj:ResetOldPos(). No argument count is checked, so extra Lua arguments
        /// are ignored rather than rejected.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_ResetOldPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                // Exceptions from ResetOldPos are reported through the catch below. No
                // invalid-arguments path exists because there is no overload test.
                gen_to_be_invoked.ResetOldPos();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        /// <summary>
        /// Read of obj.OldPos. The Vector3 goes through the translator's dedicated push.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_OldPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.OldPos);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return of 1 sits after the try block and is reached only when the push
            // succeeded.
            return 1;
        }
        /// <summary>
        /// Read of obj.Anchor. The value goes through the translator's general Push. The matching
        /// setter reads it back as AnchorType.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Anchor(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Anchor);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.InDelay. The float is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_InDelay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.InDelay);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.InTime, pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_InTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.InTime);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.InEase. The DG.Tweening.Ease value uses the translator's dedicated push for
        /// that type, and _s_set_InEase reads it back with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_InEase(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.PushDGTweeningEase(L, gen_to_be_invoked.InEase);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.OutDelay, pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_OutDelay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.OutDelay);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.OutTime, pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_OutTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.OutTime);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.OutEase, using the same Ease push as InEase.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_OutEase(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.PushDGTweeningEase(L, gen_to_be_invoked.OutEase);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.SizeObject. The GameObject goes through the translator's general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_SizeObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SizeObject);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.Type. The MoveInOutScreenAdapter.SizeType value goes through the general
        /// Push, and _s_set_Type reads it back with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Type(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Type);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.Size, pushed as a Vector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Size(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.Size);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Read of obj.SizeScale, pushed as a Vector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_SizeScale(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.SizeScale);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        /// <summary>
        /// Handles obj.OldPos = v. Slot 1 is the adapter and slot 2 the assigned value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_OldPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                Vector3 gen_value;
                // translator.Get converts the Lua value in slot 2 into a Vector3 and writes it to
                // gen_value before the property is assigned.
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.OldPos = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters return 0 because an assignment produces no Lua result.
            return 0;
        }
        /// <summary>
        /// Handles obj.Anchor = v, converting slot 2 into AnchorType with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_Anchor(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                AnchorType gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.Anchor = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.InDelay = v.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_InDelay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                // lua_tonumber yields 0 for a value it cannot convert to a number, so a
                // non-numeric assignment stores 0 instead of failing. The double is narrowed to
                // float, so 0.1 is stored as the nearest float value.
                gen_to_be_invoked.InDelay = (float)LuaDLL.Lua.lua_tonumber(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.InTime = v, with the same number-to-float conversion as InDelay.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_InTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.InTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.InEase = v, converting slot 2 to DG.Tweening.Ease with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_InEase(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                DG.Tweening.Ease gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.InEase = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.OutDelay = v. A non-numeric value becomes 0, and the result is narrowed to
        /// float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_OutDelay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OutDelay = (float)LuaDLL.Lua.lua_tonumber(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.OutTime = v, with the same conversion as OutDelay.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_OutTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OutTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.OutEase = v, using the same Ease conversion as InEase.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_OutEase(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                DG.Tweening.Ease gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.OutEase = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.SizeObject = v.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_SizeObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                // GetObject is asked for a GameObject from slot 2. If it returns an object of
                // another type, the cast throws and the catch reports it as a Lua error.
                gen_to_be_invoked.SizeObject = (GameObject)translator.GetObject(L, 2, typeof(GameObject));
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.Type = v, converting slot 2 to MoveInOutScreenAdapter.SizeType with
        /// translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_Type(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                MoveInOutScreenAdapter.SizeType gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.Type = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.Size = v. translator.Get fills a Vector2 from slot 2, and that value is
        /// assigned to the property.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_Size(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                Vector2 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.Size = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        /// <summary>
        /// Handles obj.SizeScale = v. It is converted the same way as Size, through a Vector2
        /// filled from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_SizeScale(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MoveInOutScreenAdapter gen_to_be_invoked = (MoveInOutScreenAdapter)translator.FastGetCSObj(L, 1);
                Vector2 gen_value;
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.SizeScale = gen_value;
            }
            catch (Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
