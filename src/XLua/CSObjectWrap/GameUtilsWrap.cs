/*
 * Exposes the static members of GameUtils to Lua through xLua, so Lua scripts can call its UI,
 * transform, vector, texture, string, random and date helpers and read or write a few of its
 * static fields. __Register builds the class table for one Lua state: it adds 85 static functions,
 * two values read once, three getters and two setters, and no instance members. Each _m_ function
 * follows the same path: find the translator for the state, read arguments from stack positions 1
 * to n, call the matching GameUtils method, push the result and any ref argument, and return how
 * many values it pushed. Overloaded methods try each argument-count and type test in order and
 * raise an "invalid arguments" error if none matches; single-signature methods read positions
 * without checking. Any C# exception is caught and handed back to Lua as a Lua error that carries
 * the exception text.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no fields of its own. All state lives in GameUtils statics or on the Lua stack, so
    /// each callback gets what it needs from its RealStatePtr argument and from the translator it
    /// looks up for that state.
    /// </summary>
    public class GameUtilsWrap
    {
        /// <summary>
        /// Builds the Lua view of GameUtils on state L: first the instance side, then the class
        /// table. The Begin and End calls bracket the registrations between them, and each Register
        /// call writes into the tables its Begin call prepared. A new entry must therefore sit
        /// between the matching Begin and End, and the class-side counts passed to
        /// BeginClassRegister should follow any change.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // Each Lua state has its own translator. It is looked up once here and passed to the
            // helpers that must push C# objects, such as the two RegisterObject values below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(GameUtils);
            // The four zero counts size the instance tables for no metamethods, methods, getters
            // or setters, because every member exposed below is static. An instance built from Lua
            // therefore has nothing of its own to call.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            
			
			
			
			
			// No extra indexing callbacks are supplied, so the instance side is finished with
			// nothing in it, which matches the zero counts passed to the Begin call.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // __CreateInstance becomes the constructor that runs when Lua calls the class table.
		    // 88 is a size hint for the class table, which below receives 85 functions and 2
		    // objects. The 3 and 2 match the getter and setter registrations further down, so
		    // adding or removing one of those should change these numbers with it.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 88, 3, 2);
			// Every function goes into CLS_IDX, the class table, so Lua calls these as
			// GameUtils.Name(...) with a dot and no self. Stack position 1 is therefore always the
			// first real parameter, which is why every wrapper below starts reading at index 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsIapDisabled", _m_IsIapDisabled_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetIapDisabled", _m_SetIapDisabled_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsAdsRemoved", _m_IsAdsRemoved_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetAdsRemoved", _m_SetAdsRemoved_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsGetFreeRewardVideoReady", _m_IsGetFreeRewardVideoReady_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PlayGetFreeRewardVideo", _m_PlayGetFreeRewardVideo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RewardVideoCallback", _m_RewardVideoCallback_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CloseVideoCallback", _m_CloseVideoCallback_xlua_st_);
            // From here on several names map to C# methods with more than one signature. Each such
            // wrapper resolves the overload itself at call time, so a single Lua name covers every
            // form.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ActiveGameObject", _m_ActiveGameObject_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LuaDestroy", _m_LuaDestroy_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FindGameObjectByName", _m_FindGameObjectByName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FindGameObjectStartWith", _m_FindGameObjectStartWith_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBoxColliderSize", _m_GetBoxColliderSize_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNGUIScreenPoint", _m_GetNGUIScreenPoint_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "World2Location", _m_World2Location_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Location2World", _m_Location2World_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CopyTransform", _m_CopyTransform_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnlySetOneTransform", _m_OnlySetOneTransform_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnlySetXYTransform", _m_OnlySetXYTransform_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnlyAddXYTransform", _m_OnlyAddXYTransform_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetParentTreeScale", _m_GetParentTreeScale_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetParentTreeEulerAngles", _m_GetParentTreeEulerAngles_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBottomLeft", _m_GetBottomLeft_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTopRight", _m_GetTopRight_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetScreenPoint2D", _m_GetScreenPoint2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetTransformOutScreen2D", _m_SetTransformOutScreen2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetTransformOutScreenByParent2D", _m_SetTransformOutScreenByParent2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Get9Position2D", _m_Get9Position2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LuaVector3MulVector3", _m_LuaVector3MulVector3_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "VectorMulVector1st", _m_VectorMulVector1st_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "VectorDivVector1st", _m_VectorDivVector1st_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnlySetVectorOne", _m_OnlySetVectorOne_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnlySetVectorXY", _m_OnlySetVectorXY_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "VectorTrim1", _m_VectorTrim1_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "VectorTrim2", _m_VectorTrim2_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "VectorTrim3", _m_VectorTrim3_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetPressFalse", _m_SetPressFalse_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetDragEnable", _m_SetDragEnable_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetChildDragEnable", _m_SetChildDragEnable_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Texture2Texture2D", _m_Texture2Texture2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SaveTexture", _m_SaveTexture_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTexture", _m_GetTexture_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RemoveTexture", _m_RemoveTexture_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSprite", _m_GetSprite_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SaveTextureToPersistent", _m_SaveTextureToPersistent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTextureFrom", _m_GetTextureFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RemoveTextureToPersistent", _m_RemoveTextureToPersistent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetTexture2UITexture", _m_SetTexture2UITexture_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RayCastHit2D", _m_RayCastHit2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UtilRaycastHitBest2D", _m_UtilRaycastHitBest2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetWidgetSize2D", _m_GetWidgetSize2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetWidgetHalfSize2D", _m_GetWidgetHalfSize2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetWidgetPerSize2D", _m_GetWidgetPerSize2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Widget2Scale", _m_Widget2Scale_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ChangeUIPanel", _m_ChangeUIPanel_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetDepth", _m_SetDepth_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddDepth", _m_AddDepth_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetAlpha", _m_SetAlpha_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DoAplha", _m_DoAplha_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetSprite", _m_SetSprite_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ConfineWidget", _m_ConfineWidget_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddWidgetCollider", _m_AddWidgetCollider_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStringLastNumber", _m_GetStringLastNumber_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStringFristNumber", _m_GetStringFristNumber_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStringNumber", _m_GetStringNumber_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DisassembleString", _m_DisassembleString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "String2Vector3", _m_String2Vector3_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "String2Vector2", _m_String2Vector2_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FileExists", _m_FileExists_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ColorTrim", _m_ColorTrim_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SpringPanelBegin", _m_SpringPanelBegin_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDrawScaleMatch", _m_GetDrawScaleMatch_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CompareAbs", _m_CompareAbs_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FloatEquals", _m_FloatEquals_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Random0_1", _m_Random0_1_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RandomInt", _m_RandomInt_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRad2D", _m_GetRad2D_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "VisibleParticleSystem", _m_VisibleParticleSystem_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PlayAnimation", _m_PlayAnimation_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetVisibleItem", _m_GetVisibleItem_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LuaGetCurDate", _m_LuaGetCurDate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LuaGetDateSubtract", _m_LuaGetDateSubtract_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LuaGetNowDateSubtract", _m_LuaGetNowDateSubtract_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DateTime2String", _m_DateTime2String_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UpdateRigidbody2DRotation", _m_UpdateRigidbody2DRotation_xlua_st_);
			
			
			// Registered as plain values rather than through getters: each field is read once,
			// here, at registration. If GameUtils changes s_raycastDiffusionLength or
			// s_defaultColor later, Lua keeps seeing the value captured now. Only the three getter
			// entries below re-read their field on every access.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "s_raycastDiffusionLength", GameUtils.s_raycastDiffusionLength);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "s_defaultColor", GameUtils.s_defaultColor);
			

            // Getters go into CLS_GETTER_IDX, so each Lua read of GameUtils.ErrVector3,
            // s_GetFreeRewardVideoCallback or isReward runs the matching _g_get_ callback and sees
            // the field's current value.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ErrVector3", _g_get_ErrVector3);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "s_GetFreeRewardVideoCallback", _g_get_s_GetFreeRewardVideoCallback);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "isReward", _g_get_isReward);
            
			// Setters exist for s_GetFreeRewardVideoCallback and isReward only. ErrVector3 has a
			// getter but no setter entry here, so no assignment from Lua can reach its C# field
			// through this table.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "s_GetFreeRewardVideoCallback", _s_set_s_GetFreeRewardVideoCallback);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "isReward", _s_set_isReward);
            
			// Finishes the class table that BeginClassRegister began. All class functions,
			// objects, getters and setters must be registered before this call.
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute lets native Lua code call this static method back when the player is
        /// compiled ahead of time; every callback in this class carries it. __CreateInstance is the
        /// class table's constructor, and like every callback here it returns how many values it
        /// left on the Lua stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            // The argument checks and the construction both sit inside the try, so no C# exception
            // can cross into native Lua code. The catch turns any failure into a Lua error
            // instead.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua calls the class table itself to construct, so with no constructor arguments
                // the table is the only value on the stack. GameUtils() passes this test.
                // GameUtils(1) has two values, fails it and falls through to the invalid-arguments
                // error at the end.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    GameUtils __cl_gen_ret = new GameUtils();
                    // Pushes a reference to the new object. Because no instance members were
                    // registered, Lua can hold and pass this object but cannot call anything on
                    // it.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // Reports the failure to the Lua caller as a Lua error. Concatenation uses the
                // exception's ToString, so the message carries the exception type, its message and
                // the C# stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached only when the argument-count test above failed; an exception inside the
            // matched path takes the catch branch instead.
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils constructor!");
            
        }
        
        
        /// <summary>
        /// Takes no arguments and ignores any that are passed. It pushes one boolean and returns 1.
        /// No translator is looked up because a bool needs only lua_pushboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsIapDisabled_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    
                        bool __cl_gen_ret = GameUtils.IsIapDisabled(  );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    // One value was pushed, so 1 is returned. The count must always equal the
                    // number of pushes, or Lua sees missing or stray results.
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// A single unchecked boolean read. Any argument after the first is ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetIapDisabled_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    // lua_toboolean follows Lua truth: nil, a missing argument and false give
                    // false, and every other value gives true, including 0 and the empty string.
                    // So SetIapDisabled(0) passes true and SetIapDisabled() passes false.
                    bool _b = LuaAPI.lua_toboolean(L, 1);
                    
                    GameUtils.SetIapDisabled( _b );
                    
                    
                    
                    // The C# method is void, so the wrapper pushes nothing and returns 0.
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as IsIapDisabled: no arguments are read and one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsAdsRemoved_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    
                        bool __cl_gen_ret = GameUtils.IsAdsRemoved(  );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same unchecked boolean read as SetIapDisabled.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetAdsRemoved_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    // No type check: SetAdsRemoved(nil), or a call with no argument, passes false,
                    // while SetAdsRemoved(0) or SetAdsRemoved("no") passes true because both
                    // values are truthy in Lua.
                    bool _b = LuaAPI.lua_toboolean(L, 1);
                    
                    GameUtils.SetAdsRemoved( _b );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Takes no arguments and pushes one boolean from the C# method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsGetFreeRewardVideoReady_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    
                        bool __cl_gen_ret = GameUtils.IsGetFreeRewardVideoReady(  );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Reads a key string and a Lua callback, then hands both to the C# method. Nothing is
        /// returned to Lua. Any result must reach Lua later through the delegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PlayGetFreeRewardVideo_xlua_st_(RealStatePtr L)
        {
            try {
                // The translator is needed here only to convert the Lua function into a delegate.
                // Wrappers that move only booleans, numbers and strings skip this lookup.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    // lua_tostring also accepts a number and returns its text form, so
                    // PlayGetFreeRewardVideo(5, f) passes the key "5".
                    string key = LuaAPI.lua_tostring(L, 1);
                    // Converts the Lua value at position 2 into an ED_Void delegate so that C# can
                    // invoke it as an ordinary delegate. Positions are fixed: a callback passed
                    // first would be read as the key.
                    ED_Void process = translator.GetDelegate<ED_Void>(L, 2);
                    
                    GameUtils.PlayGetFreeRewardVideo( key, process );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua feed an ad id and a reward amount into the C# handler. Both are read by
        /// position without type checks.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RewardVideoCallback_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    string advertisingId = LuaAPI.lua_tostring(L, 1);
                    // xlua_tointeger reads position 2 as a C# int. A missing or non-numeric value
                    // reads as 0, so RewardVideoCallback("id") passes an amount of 0.
                    int rewardAmount = LuaAPI.xlua_tointeger(L, 2);
                    
                    GameUtils.RewardVideoCallback( advertisingId, rewardAmount );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same two-value shape as RewardVideoCallback; here the integer is passed on as errorCode.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CloseVideoCallback_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    string advertisingId = LuaAPI.lua_tostring(L, 1);
                    // As with rewardAmount, a missing second argument reaches the C# method as 0,
                    // which cannot be told apart from an explicit 0.
                    int errorCode = LuaAPI.xlua_tointeger(L, 2);
                    
                    GameUtils.CloseVideoCallback( advertisingId, errorCode );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Two overloads: (GameObject, bool) and (GameObject parent, string name, bool). The
        /// argument count separates them, and strict type checks reject a flag that is not a real
        /// boolean. ActiveGameObject(go, nil) has two arguments, but position 2 is nil, so neither
        /// branch matches and the invalid-arguments error is raised.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ActiveGameObject_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
            
                
                {
                    
                    // A strict test: unlike lua_toboolean below, it requires the Lua type to be
                    // boolean, so 1 or nil in position 2 does not qualify for this branch.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool b = LuaAPI.lua_toboolean(L, 2);
                        
                        GameUtils.ActiveGameObject( go, b );
                        
                        
                        
                        return 0;
                    }
                    // Position 2 may be nil or a string. A number there fails the LUA_TSTRING
                    // test, even though lua_tostring could have converted it, so
                    // ActiveGameObject(p, 3, true) matches nothing.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        bool b = LuaAPI.lua_toboolean(L, 3);
                        
                        GameUtils.ActiveGameObject( parent, name, b );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached only when no branch matched. Exceptions thrown inside a matched branch have
            // already left through the catch above.
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.ActiveGameObject!");
        }
        
        /// <summary>
        /// Accepts any UnityEngine.Object at position 1, such as a GameObject, a component or an
        /// asset. There is no overload test, so the translator's conversion alone decides what is
        /// accepted.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LuaDestroy_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Object obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                    
                    GameUtils.LuaDestroy( obj );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Two overloads that differ only by an optional separator string after the name. Either
        /// way the found GameObject, or whatever GameUtils returns when nothing matches, is pushed
        /// as a reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FindGameObjectByName_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // The three-argument form: both name and separator may be nil or a string.
                    // Each branch fixes an exact count, so testing this branch first does not
                    // shadow the two-argument form.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        string seperator = LuaAPI.lua_tostring(L, 3);
                        
                        UnityEngine.GameObject __cl_gen_ret = GameUtils.FindGameObjectByName( parent, name, seperator );
                        // Pushes a reference to the C# GameObject, so Lua works on the live scene
                        // object, not a copy.
                        translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two-argument form without a separator; the C# overload chosen here supplies
                    // its own behaviour for the missing separator.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        
                            UnityEngine.GameObject __cl_gen_ret = GameUtils.FindGameObjectByName( parent, name );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.FindGameObjectByName!");
        }
        
        /// <summary>
        /// Three overloads of growing length: (parent, name), (parent, name, StringSearchType) and
        /// (parent, name, StringSearchType, separator). The longest is tested first, but each
        /// branch tests an exact count, so a call matches at most one. Optional values can be
        /// dropped only from the end: a separator cannot be given without a search type.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FindGameObjectStartWith_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                
                {
                    
                    // Position 3 must convert to the GameUtils.StringSearchType enum; Assignable
                    // checks this before translator.Get reads it below.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<GameUtils.StringSearchType>(L, 3)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        // Reads the enum at position 3 into a C# StringSearchType value. The
                        // Assignable test above has already confirmed that the conversion is
                        // possible.
                        GameUtils.StringSearchType type;translator.Get(L, 3, out type);
                        string seperator = LuaAPI.lua_tostring(L, 4);
                        
                        UnityEngine.GameObject __cl_gen_ret = GameUtils.FindGameObjectStartWith( parent, name, type, seperator );
                        translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Three-argument form: search type but no separator.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<GameUtils.StringSearchType>(L, 3)) 
                    {
                        UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        GameUtils.StringSearchType type;translator.Get(L, 3, out type);
                        
                        UnityEngine.GameObject __cl_gen_ret = GameUtils.FindGameObjectStartWith( parent, name, type );
                        translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two-argument form: the C# overload picks its own search type and separator.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        
                        UnityEngine.GameObject __cl_gen_ret = GameUtils.FindGameObjectStartWith( parent, name );
                        translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.FindGameObjectStartWith!");
        }
        
        /// <summary>
        /// Overloads with zero, one or two trailing booleans. The Vector3 result is pushed by
        /// value, so changing it in Lua does not change any collider. GetBoxColliderSize(go, true,
        /// nil) has three arguments and fails the boolean test at position 3; the two-argument
        /// branch needs a count of 2; so the call ends in the invalid-arguments error rather than
        /// reading nil as false.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBoxColliderSize_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // Both flags must have Lua type boolean. isDelTemp and isOpenCollider are
                    // passed on unchanged.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isDelTemp = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenCollider = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetBoxColliderSize( obj, isDelTemp, isOpenCollider );
                            // Vector3 is a C# struct, so Lua receives a copy of the result through
                            // the dedicated Vector3 push.
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Form with only isDelTemp; the C# overload fills in the rest.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isDelTemp = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetBoxColliderSize( obj, isDelTemp );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Form with the GameObject alone.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetBoxColliderSize( obj );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetBoxColliderSize!");
        }
        
        /// <summary>
        /// Single signature: position 1 is read as a Vector3 with no prior Assignable test, so a
        /// wrong type is left to translator.Get. The converted Vector3 comes back as a value copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNGUIScreenPoint_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Vector3 pos;translator.Get(L, 1, out pos);
                    
                        UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetNGUIScreenPoint( pos );
                        translator.PushUnityEngineVector3(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Four overloads over (GameObject or Transform, Vector3, optional bool). The GameObject
        /// forms are tested before the Transform forms, and within each type the three-argument
        /// test comes before the two-argument one. A GameObject is not a Transform, so the runtime
        /// type of position 1 decides which pair applies.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_World2Location_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // A GameObject subject with a position and an isDelTemp flag; the flag must be
                    // a real boolean.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 pos;translator.Get(L, 2, out pos);
                        bool isDelTemp = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.World2Location( obj, pos, isDelTemp );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // A GameObject subject with a position and no flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 pos;translator.Get(L, 2, out pos);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.World2Location( obj, pos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // A Transform subject. The second value reaches the C# Transform overload as
                    // parent_pos.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Transform tr = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.Vector3 parent_pos;translator.Get(L, 2, out parent_pos);
                        bool isDelTemp = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.World2Location( tr, parent_pos, isDelTemp );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // A Transform subject without the trailing flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                    {
                        UnityEngine.Transform tr = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.Vector3 parent_pos;translator.Get(L, 2, out parent_pos);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.World2Location( tr, parent_pos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.World2Location!");
        }
        
        /// <summary>
        /// Six overloads: one-argument forms for a GameObject or a Transform, then (object,
        /// Vector3) and (object, Vector3, bool) for each type. The one-argument tests come first.
        /// Each branch fixes an exact count and type pattern, so the order decides the winner only
        /// when a call could fit two branches with the same count.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Location2World_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // One-argument form for a GameObject; no local position is passed.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.Location2World( obj );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // One-argument form for a Transform.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.Transform>(L, 1)) 
                    {
                        UnityEngine.Transform tr = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.Location2World( tr );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // GameObject with a local position and an isDelTemp flag. The result is pushed
                    // as a copy, like every Vector3 here.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 localpos;translator.Get(L, 2, out localpos);
                        bool isDelTemp = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.Location2World( obj, localpos, isDelTemp );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // GameObject with a local position and no flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 localpos;translator.Get(L, 2, out localpos);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.Location2World( obj, localpos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Transform with a local position and a flag.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Transform tr = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.Vector3 localpos;translator.Get(L, 2, out localpos);
                        bool isDelTemp = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.Location2World( tr, localpos, isDelTemp );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Transform with a local position and no flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                    {
                        UnityEngine.Transform tr = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.Vector3 localpos;translator.Get(L, 2, out localpos);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.Location2World( tr, localpos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.Location2World!");
        }
        
        /// <summary>
        /// Two overloads: with an explicit bWorld flag, or without one, in which case this wrapper
        /// passes true itself. CopyTransform(a, b) therefore reaches exactly the same C# call as
        /// CopyTransform(a, b, true). Nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CopyTransform_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // The flag must be a real boolean. CopyTransform(a, b, nil) has three
                    // arguments, fails this test and matches nothing, because the next branch
                    // needs exactly two.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject origin = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject copy = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        bool bWorld = LuaAPI.lua_toboolean(L, 3);
                        
                        GameUtils.CopyTransform( origin, copy, bWorld );
                        
                        
                        
                        return 0;
                    }
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                    {
                        UnityEngine.GameObject origin = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject copy = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        
                        // The two-argument form supplies true for bWorld here. Changing this
                        // literal changes what every two-argument Lua call does.
                        GameUtils.CopyTransform( origin, copy, true );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.CopyTransform!");
        }
        
        /// <summary>
        /// Overloads (GameObject, number) and (GameObject, number, PointType). The value must have
        /// Lua type number: a numeric string such as "5" fails the test even though lua_tonumber
        /// could convert it. The changed Vector3 is returned as a copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnlySetOneTransform_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // Three-argument form; position 3 must convert to GameUtils.PointType.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& translator.Assignable<GameUtils.PointType>(L, 3)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        // Lua numbers are doubles and are narrowed to float here. 0.1 becomes the
                        // nearest float, about 0.100000001, and a magnitude beyond float range
                        // becomes infinity.
                        float value = (float)LuaAPI.lua_tonumber(L, 2);
                        GameUtils.PointType pointType;translator.Get(L, 3, out pointType);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.OnlySetOneTransform( obj, value, pointType );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two-argument form; the C# overload chooses the PointType itself.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float value = (float)LuaAPI.lua_tonumber(L, 2);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.OnlySetOneTransform( obj, value );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.OnlySetOneTransform!");
        }
        
        /// <summary>
        /// A single signature with the target last: (X, Y, GameObject). No types are checked, so a
        /// non-numeric X or Y reads as 0 through lua_tonumber rather than raising an error. Passing
        /// the object first from Lua would not be caught by any check here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnlySetXYTransform_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    // Both coordinates are narrowed from double to float before the call.
                    float X = (float)LuaAPI.lua_tonumber(L, 1);
                    float Y = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.Vector3 __cl_gen_ret = GameUtils.OnlySetXYTransform( X, Y, obj );
                        translator.PushUnityEngineVector3(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same (X, Y, GameObject) layout and the same lack of checks as OnlySetXYTransform. The C#
        /// method's Vector3 result is pushed back as a copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnlyAddXYTransform_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    // Non-numeric input reads as 0, so OnlyAddXYTransform(nil, 2, go) passes X = 0
                    // and Y = 2.
                    float X = (float)LuaAPI.lua_tonumber(L, 1);
                    float Y = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.Vector3 __cl_gen_ret = GameUtils.OnlyAddXYTransform( X, Y, obj );
                        translator.PushUnityEngineVector3(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Reads the object and a limiting root GameObject by position without checks and returns
        /// the Vector3 the C# method builds from the hierarchy between them.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetParentTreeScale_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject pLimitRoot = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetParentTreeScale( pMe, pLimitRoot );
                        translator.PushUnityEngineVector3(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same two-GameObject layout as GetParentTreeScale. The result is a Vector3 of angles
        /// returned as a copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetParentTreeEulerAngles_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject pLimitRoot = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetParentTreeEulerAngles( pMe, pLimitRoot );
                        translator.PushUnityEngineVector3(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Overloads with zero, one or two arguments. The zero-argument branch is the only one that
        /// reads nothing from the stack: GetBottomLeft() reaches it because gettop is 0.
        /// GetBottomLeft(nil) has one argument and matches only if Assignable accepts nil for a
        /// GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBottomLeft_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // With a converPos flag, which must be a real boolean.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool converPos = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetBottomLeft( obj, converPos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // With the GameObject alone.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetBottomLeft( obj );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // No arguments at all; the C# overload works from its own defaults.
                    if(LuaAPI.lua_gettop(L) == 0) 
                    {
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetBottomLeft(  );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetBottomLeft!");
        }
        
        /// <summary>
        /// Same three forms as GetBottomLeft: (obj, converPos), (obj) or no arguments, each
        /// returning a Vector3 copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTopRight_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // Two-argument form with a strict boolean flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool converPos = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetTopRight( obj, converPos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // One-argument form.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetTopRight( obj );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Zero-argument form.
                    if(LuaAPI.lua_gettop(L) == 0) 
                    {
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetTopRight(  );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetTopRight!");
        }
        
        /// <summary>
        /// Overloads taking 0, 1 or 2 numbers; each must have Lua type number.
        /// GetScreenPoint2D(0.5) matches the one-argument form. GetScreenPoint2D(nil, 0.5) matches
        /// nothing, because position 1 is nil and no branch takes two arguments of other types.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetScreenPoint2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // Both X and Y must be Lua numbers; they are narrowed to float.
                    if(LuaAPI.lua_gettop(L) == 2&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        float X = (float)LuaAPI.lua_tonumber(L, 1);
                        float Y = (float)LuaAPI.lua_tonumber(L, 2);
                        
                            UnityEngine.Vector2 __cl_gen_ret = GameUtils.GetScreenPoint2D( X, Y );
                            // Vector2 is a struct, pushed as a copy through the dedicated Vector2
                            // push.
                            translator.PushUnityEngineVector2(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Only X is given; the C# overload supplies Y.
                    if(LuaAPI.lua_gettop(L) == 1&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER) 
                    {
                        float X = (float)LuaAPI.lua_tonumber(L, 1);
                        
                            UnityEngine.Vector2 __cl_gen_ret = GameUtils.GetScreenPoint2D( X );
                            translator.PushUnityEngineVector2(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // No arguments; both coordinates come from the C# overload.
                    if(LuaAPI.lua_gettop(L) == 0) 
                    {
                        
                            UnityEngine.Vector2 __cl_gen_ret = GameUtils.GetScreenPoint2D(  );
                            translator.PushUnityEngineVector2(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetScreenPoint2D!");
        }
        
        /// <summary>
        /// Six overloads: a GameObject or Transform subject, two numbers and an AnchorType, then
        /// optionally an offset Vector3 and after it a boolean. Optional values drop only from the
        /// end, so the boolean cannot be passed without the offset. For each length the GameObject
        /// form is tested before the Transform form. Every form returns a Vector3 copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTransformOutScreen2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
            
            
                
                {
                    
                    // Full GameObject form: offset at position 5 and bDelTmp at position 6.
                    if(LuaAPI.lua_gettop(L) == 6&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float X = (float)LuaAPI.lua_tonumber(L, 2);
                        float Y = (float)LuaAPI.lua_tonumber(L, 3);
                        // Reads the AnchorType at position 4. Its Assignable test above has
                        // already passed.
                        AnchorType anchor;translator.Get(L, 4, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 5, out offsetPos);
                        bool bDelTmp = LuaAPI.lua_toboolean(L, 6);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.SetTransformOutScreen2D( pMe, X, Y, anchor, offsetPos, bDelTmp );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // GameObject form with an offset but no bDelTmp.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)) 
                    {
                        UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float X = (float)LuaAPI.lua_tonumber(L, 2);
                        float Y = (float)LuaAPI.lua_tonumber(L, 3);
                        AnchorType anchor;translator.Get(L, 4, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 5, out offsetPos);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.SetTransformOutScreen2D( pMe, X, Y, anchor, offsetPos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Shortest GameObject form: position, X, Y and anchor only.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 4)) 
                    {
                        UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float X = (float)LuaAPI.lua_tonumber(L, 2);
                        float Y = (float)LuaAPI.lua_tonumber(L, 3);
                        AnchorType anchor;translator.Get(L, 4, out anchor);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.SetTransformOutScreen2D( pMe, X, Y, anchor );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Full Transform form, with the same positions as the GameObject form above.
                    if(LuaAPI.lua_gettop(L) == 6&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Transform pSelf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        float X = (float)LuaAPI.lua_tonumber(L, 2);
                        float Y = (float)LuaAPI.lua_tonumber(L, 3);
                        AnchorType anchor;translator.Get(L, 4, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 5, out offsetPos);
                        bool bDelTmp = LuaAPI.lua_toboolean(L, 6);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.SetTransformOutScreen2D( pSelf, X, Y, anchor, offsetPos, bDelTmp );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Transform form with an offset but no flag.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)) 
                    {
                        UnityEngine.Transform pSelf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        float X = (float)LuaAPI.lua_tonumber(L, 2);
                        float Y = (float)LuaAPI.lua_tonumber(L, 3);
                        AnchorType anchor;translator.Get(L, 4, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 5, out offsetPos);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.SetTransformOutScreen2D( pSelf, X, Y, anchor, offsetPos );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Shortest Transform form.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.Transform>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 4)) 
                    {
                        UnityEngine.Transform pSelf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        float X = (float)LuaAPI.lua_tonumber(L, 2);
                        float Y = (float)LuaAPI.lua_tonumber(L, 3);
                        AnchorType anchor;translator.Get(L, 4, out anchor);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.SetTransformOutScreen2D( pSelf, X, Y, anchor );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SetTransformOutScreen2D!");
        }
        
        /// <summary>
        /// Eight overloads: the subject and the clip reference can each be a GameObject or a
        /// Transform, giving four pairings, each with or without a trailing offset Vector3. The
        /// branch is picked by an exact count of 5 or 6 and by the runtime types at positions 1 and
        /// 2. Nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTransformOutScreenByParent2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
            
            
                
                {
                    
                    // GameObject subject and GameObject clip reference, with an offset.
                    if(LuaAPI.lua_gettop(L) == 6&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)&& translator.Assignable<UnityEngine.Vector3>(L, 6)) 
                    {
                        UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject pOutSideClipObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 6, out offsetPos);
                        
                        // A void C# call, so the branch returns 0 below.
                        GameUtils.SetTransformOutScreenByParent2D( pMe, pOutSideClipObj, X, Y, anchor, offsetPos );
                        
                        
                        
                        return 0;
                    }
                    // GameObject subject and GameObject clip reference, without an offset.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)) 
                    {
                        UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject pOutSideClipObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        
                        GameUtils.SetTransformOutScreenByParent2D( pMe, pOutSideClipObj, X, Y, anchor );
                        
                        
                        
                        return 0;
                    }
                    // Transform subject and GameObject clip reference, with an offset.
                    if(LuaAPI.lua_gettop(L) == 6&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)&& translator.Assignable<UnityEngine.Vector3>(L, 6)) 
                    {
                        UnityEngine.Transform trSelf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.GameObject pOutSideClipObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 6, out offsetPos);
                        
                        GameUtils.SetTransformOutScreenByParent2D( trSelf, pOutSideClipObj, X, Y, anchor, offsetPos );
                        
                        
                        
                        return 0;
                    }
                    // Transform subject and GameObject clip reference, without an offset.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)) 
                    {
                        UnityEngine.Transform trSelf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.GameObject pOutSideClipObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        
                        GameUtils.SetTransformOutScreenByParent2D( trSelf, pOutSideClipObj, X, Y, anchor );
                        
                        
                        
                        return 0;
                    }
                    // GameObject subject and Transform clip reference, with an offset.
                    if(LuaAPI.lua_gettop(L) == 6&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Transform>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)&& translator.Assignable<UnityEngine.Vector3>(L, 6)) 
                    {
                        UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Transform trSideClip = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 6, out offsetPos);
                        
                        GameUtils.SetTransformOutScreenByParent2D( pMe, trSideClip, X, Y, anchor, offsetPos );
                        
                        
                        
                        return 0;
                    }
                    // GameObject subject and Transform clip reference, without an offset.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Transform>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)) 
                    {
                        UnityEngine.GameObject pMe = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Transform trSideClip = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        
                        GameUtils.SetTransformOutScreenByParent2D( pMe, trSideClip, X, Y, anchor );
                        
                        
                        
                        return 0;
                    }
                    // Transform subject and Transform clip reference, with an offset.
                    if(LuaAPI.lua_gettop(L) == 6&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Transform>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)&& translator.Assignable<UnityEngine.Vector3>(L, 6)) 
                    {
                        UnityEngine.Transform trSelf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.Transform trSideClip = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        UnityEngine.Vector3 offsetPos;translator.Get(L, 6, out offsetPos);
                        
                        GameUtils.SetTransformOutScreenByParent2D( trSelf, trSideClip, X, Y, anchor, offsetPos );
                        
                        
                        
                        return 0;
                    }
                    // Transform subject and Transform clip reference, without an offset.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Transform>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<AnchorType>(L, 5)) 
                    {
                        UnityEngine.Transform trSelf = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        UnityEngine.Transform trSideClip = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                        float X = (float)LuaAPI.lua_tonumber(L, 3);
                        float Y = (float)LuaAPI.lua_tonumber(L, 4);
                        AnchorType anchor;translator.Get(L, 5, out anchor);
                        
                        GameUtils.SetTransformOutScreenByParent2D( trSelf, trSideClip, X, Y, anchor );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SetTransformOutScreenByParent2D!");
        }
        
        /// <summary>
        /// Two overloads that fill a caller-supplied List&lt;Vector3&gt;: (center, width, height,
        /// list) and (center, size Vector3, list). The list is passed by ref, and after the call
        /// the wrapper pushes whatever list object the local holds. If the C# method assigns a new
        /// list, only the returned value sees it, while the Lua argument still points at the old
        /// one. Callers should therefore use the return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Get9Position2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // The four-argument form needs two Lua numbers for width and height and a list
                    // at position 4.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 4)) 
                    {
                        UnityEngine.Vector3 center;translator.Get(L, 1, out center);
                        float width = (float)LuaAPI.lua_tonumber(L, 2);
                        float height = (float)LuaAPI.lua_tonumber(L, 3);
                        System.Collections.Generic.List<UnityEngine.Vector3> posList = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                        
                        // ref lets the C# method replace posList. The next line pushes the list as
                        // it stands after the call.
                        GameUtils.Get9Position2D( center, width, height, ref posList );
                        translator.Push(L, posList);
                            
                        
                        
                        
                        // The C# method is void, but the ref list is returned, so the count is 1.
                        return 1;
                    }
                    // The three-argument form takes the size as one Vector3 instead of two
                    // numbers.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 3)) 
                    {
                        UnityEngine.Vector3 center;translator.Get(L, 1, out center);
                        UnityEngine.Vector3 size;translator.Get(L, 2, out size);
                        System.Collections.Generic.List<UnityEngine.Vector3> posList = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                        
                        GameUtils.Get9Position2D( center, size, ref posList );
                        translator.Push(L, posList);
                            
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.Get9Position2D!");
        }
        
        /// <summary>
        /// Reads two Vector3 values by position with no checks and returns the C# result as a
        /// Vector3 copy. Neither input is changed, since both reach C# as struct copies.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LuaVector3MulVector3_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Vector3 v1;translator.Get(L, 1, out v1);
                    UnityEngine.Vector3 v2;translator.Get(L, 2, out v2);
                    
                        UnityEngine.Vector3 __cl_gen_ret = GameUtils.LuaVector3MulVector3( v1, v2 );
                        translator.PushUnityEngineVector3(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// The same pattern for Vector4: two values in, one Vector4 copy out.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_VectorMulVector1st_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    // Each Vector4 is converted into a local struct, so the Lua-side values are
                    // left as they were.
                    UnityEngine.Vector4 v1;translator.Get(L, 1, out v1);
                    UnityEngine.Vector4 v2;translator.Get(L, 2, out v2);
                    
                        UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorMulVector1st( v1, v2 );
                        translator.PushUnityEngineVector4(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Mirrors VectorMulVector1st, with the division done by the C# method. Any handling of
        /// zero components is left to that method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_VectorDivVector1st_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Vector4 v1;translator.Get(L, 1, out v1);
                    UnityEngine.Vector4 v2;translator.Get(L, 2, out v2);
                    
                        UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorDivVector1st( v1, v2 );
                        translator.PushUnityEngineVector4(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// (number, Vector4) and (number, Vector4, PointType). The Vector4 reaches C# as a copy, so
        /// the Lua vector passed in is untouched and the changed vector exists only as the return
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnlySetVectorOne_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // The value must have Lua type number and comes first; the vector and the enum
                    // follow.
                    if(LuaAPI.lua_gettop(L) == 3&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Vector4>(L, 2)&& translator.Assignable<GameUtils.PointType>(L, 3)) 
                    {
                        float value = (float)LuaAPI.lua_tonumber(L, 1);
                        UnityEngine.Vector4 v;translator.Get(L, 2, out v);
                        GameUtils.PointType pointType;translator.Get(L, 3, out pointType);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.OnlySetVectorOne( value, v, pointType );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two-argument form; the C# overload picks the PointType.
                    if(LuaAPI.lua_gettop(L) == 2&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Vector4>(L, 2)) 
                    {
                        float value = (float)LuaAPI.lua_tonumber(L, 1);
                        UnityEngine.Vector4 v;translator.Get(L, 2, out v);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.OnlySetVectorOne( value, v );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.OnlySetVectorOne!");
        }
        
        /// <summary>
        /// Unchecked (valueX, valueY, Vector4). As with OnlySetVectorOne, the input vector is a
        /// copy, so the result must be taken from the return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnlySetVectorXY_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    // Non-numeric values read as 0 and are narrowed to float.
                    float valueX = (float)LuaAPI.lua_tonumber(L, 1);
                    float valueY = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector4 v;translator.Get(L, 3, out v);
                    
                        UnityEngine.Vector4 __cl_gen_ret = GameUtils.OnlySetVectorXY( valueX, valueY, v );
                        translator.PushUnityEngineVector4(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Five overloads: a Vector4 followed by zero to four booleans, one per component in x, y,
        /// z, w order. Flags drop only from the end, so a w flag needs all of x, y and z. Every
        /// flag must be a real boolean: VectorTrim1(v, true, nil) has two flags' worth of arguments
        /// but fails the strict test at position 3 and matches nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_VectorTrim1_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
            
                
                {
                    
                    // All four flags given.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        bool isOpenPosZ = LuaAPI.lua_toboolean(L, 4);
                        bool isOpenPosW = LuaAPI.lua_toboolean(L, 5);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim1( v, isOpenPosX, isOpenPosY, isOpenPosZ, isOpenPosW );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // x, y and z flags given; the C# overload supplies w.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        bool isOpenPosZ = LuaAPI.lua_toboolean(L, 4);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim1( v, isOpenPosX, isOpenPosY, isOpenPosZ );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // x and y flags given.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim1( v, isOpenPosX, isOpenPosY );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Only the x flag given.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim1( v, isOpenPosX );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // The vector alone; every flag comes from the C# overload.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.Vector4>(L, 1)) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim1( v );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.VectorTrim1!");
        }
        
        /// <summary>
        /// Same five-form layout and strict boolean rules as VectorTrim1, calling VectorTrim2
        /// instead. The Vector4 result is a copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_VectorTrim2_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
            
                
                {
                    
                    // All four component flags given.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        bool isOpenPosZ = LuaAPI.lua_toboolean(L, 4);
                        bool isOpenPosW = LuaAPI.lua_toboolean(L, 5);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim2( v, isOpenPosX, isOpenPosY, isOpenPosZ, isOpenPosW );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Three flags given.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        bool isOpenPosZ = LuaAPI.lua_toboolean(L, 4);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim2( v, isOpenPosX, isOpenPosY, isOpenPosZ );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two flags given.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim2( v, isOpenPosX, isOpenPosY );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // One flag given.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim2( v, isOpenPosX );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // The vector alone.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.Vector4>(L, 1)) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim2( v );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.VectorTrim2!");
        }
        
        /// <summary>
        /// Same five-form layout as VectorTrim1 and VectorTrim2, calling VectorTrim3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_VectorTrim3_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
            
                
                {
                    
                    // All four component flags given.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        bool isOpenPosZ = LuaAPI.lua_toboolean(L, 4);
                        bool isOpenPosW = LuaAPI.lua_toboolean(L, 5);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim3( v, isOpenPosX, isOpenPosY, isOpenPosZ, isOpenPosW );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Three flags given.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        bool isOpenPosZ = LuaAPI.lua_toboolean(L, 4);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim3( v, isOpenPosX, isOpenPosY, isOpenPosZ );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two flags given.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        bool isOpenPosY = LuaAPI.lua_toboolean(L, 3);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim3( v, isOpenPosX, isOpenPosY );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // One flag given.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.Vector4>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        bool isOpenPosX = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim3( v, isOpenPosX );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // The vector alone.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.Vector4>(L, 1)) 
                    {
                        UnityEngine.Vector4 v;translator.Get(L, 1, out v);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.VectorTrim3( v );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.VectorTrim3!");
        }
        
        /// <summary>
        /// Three forms: (go), (go, isIncludeChild) and (go, isIncludeChild, isMerge). Flags drop
        /// only from the end and must be real booleans. Nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetPressFalse_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // Both flags given.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isIncludeChild = LuaAPI.lua_toboolean(L, 2);
                        bool isMerge = LuaAPI.lua_toboolean(L, 3);
                        
                        GameUtils.SetPressFalse( go, isIncludeChild, isMerge );
                        
                        
                        
                        return 0;
                    }
                    // Only isIncludeChild given; the C# overload supplies isMerge.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isIncludeChild = LuaAPI.lua_toboolean(L, 2);
                        
                        GameUtils.SetPressFalse( go, isIncludeChild );
                        
                        
                        
                        return 0;
                    }
                    // The GameObject alone.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                        GameUtils.SetPressFalse( go );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SetPressFalse!");
        }
        
        /// <summary>
        /// Two forms: (go, isEnable) and (go, isEnable, isMerge). There is no one-argument form, so
        /// SetDragEnable(go) raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDragEnable_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // Both flags given, each a real boolean.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isEnable = LuaAPI.lua_toboolean(L, 2);
                        bool isMerge = LuaAPI.lua_toboolean(L, 3);
                        
                        GameUtils.SetDragEnable( go, isEnable, isMerge );
                        
                        
                        
                        return 0;
                    }
                    // Only isEnable given.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isEnable = LuaAPI.lua_toboolean(L, 2);
                        
                        GameUtils.SetDragEnable( go, isEnable );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SetDragEnable!");
        }
        
        /// <summary>
        /// Three forms. The two-argument form supplies false for isChild in this wrapper, so
        /// SetChildDragEnable(go, true) reaches the same C# call as SetChildDragEnable(go, true,
        /// false). The four-argument form adds isMerge.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetChildDragEnable_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // All three flags given.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isEnable = LuaAPI.lua_toboolean(L, 2);
                        bool isChild = LuaAPI.lua_toboolean(L, 3);
                        bool isMerge = LuaAPI.lua_toboolean(L, 4);
                        
                        GameUtils.SetChildDragEnable( go, isEnable, isChild, isMerge );
                        
                        
                        
                        return 0;
                    }
                    // isEnable and isChild given; the three-argument C# overload is used directly.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isEnable = LuaAPI.lua_toboolean(L, 2);
                        bool isChild = LuaAPI.lua_toboolean(L, 3);
                        
                        GameUtils.SetChildDragEnable( go, isEnable, isChild );
                        
                        
                        
                        return 0;
                    }
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isEnable = LuaAPI.lua_toboolean(L, 2);
                        
                        // The literal false here fixes isChild for every two-argument Lua call;
                        // changing it changes all of them.
                        GameUtils.SetChildDragEnable( go, isEnable, false );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SetChildDragEnable!");
        }
        
        /// <summary>
        /// Takes any Texture at position 1 without a check and returns the resulting Texture2D as a
        /// reference to the C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Texture2Texture2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Texture from = (UnityEngine.Texture)translator.GetObject(L, 1, typeof(UnityEngine.Texture));
                    
                        UnityEngine.Texture2D __cl_gen_ret = GameUtils.Texture2Texture2D( from );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// (Texture2D, name), both unchecked, returning the C# method's boolean. A numeric name is
        /// turned into text by lua_tostring, so 12 becomes "12".
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveTexture_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Texture2D texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    string name = LuaAPI.lua_tostring(L, 2);
                    
                        bool __cl_gen_ret = GameUtils.SaveTexture( texture, name );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Looks up a Texture2D by name. The result is pushed as an object reference, and the
        /// translator is needed only for that push.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTexture_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    string name = LuaAPI.lua_tostring(L, 1);
                    
                        UnityEngine.Texture2D __cl_gen_ret = GameUtils.GetTexture( name );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Only a string goes in and a boolean comes out, so no translator is looked up.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveTexture_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    string name = LuaAPI.lua_tostring(L, 1);
                    
                        bool __cl_gen_ret = GameUtils.RemoveTexture( name );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Passes the string at position 1 on as p_nameFormat and pushes the returned Sprite
        /// reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSprite_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    string p_nameFormat = LuaAPI.lua_tostring(L, 1);
                    
                        UnityEngine.Sprite __cl_gen_ret = GameUtils.GetSprite( p_nameFormat );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same (Texture2D, name) layout as SaveTexture, with a boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveTextureToPersistent_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Texture2D texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    string name = LuaAPI.lua_tostring(L, 2);
                    
                        bool __cl_gen_ret = GameUtils.SaveTextureToPersistent( texture, name );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same single-string layout as GetTexture, returning a Texture2D reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTextureFrom_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    string name = LuaAPI.lua_tostring(L, 1);
                    
                        UnityEngine.Texture2D __cl_gen_ret = GameUtils.GetTextureFrom( name );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as RemoveTexture: string in, boolean out, no translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveTextureToPersistent_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    string name = LuaAPI.lua_tostring(L, 1);
                    
                        bool __cl_gen_ret = GameUtils.RemoveTextureToPersistent( name );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Four overloads. With two arguments, the type at position 1 chooses a GameObject, a
        /// Transform or a UITexture target, tested in that order. With three arguments only the
        /// GameObject form exists, taking a name and a path. A Transform or UITexture passed with a
        /// path therefore matches no branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTexture2UITexture_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // GameObject target with a name that may be nil or a string.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        
                            bool __cl_gen_ret = GameUtils.SetTexture2UITexture( obj, name );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Transform target; the C# Transform overload receives it.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.Transform>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.Transform obj = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                        string name = LuaAPI.lua_tostring(L, 2);
                        
                            bool __cl_gen_ret = GameUtils.SetTexture2UITexture( obj, name );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // UITexture component passed directly.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UITexture>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                    {
                        UITexture texture = (UITexture)translator.GetObject(L, 1, typeof(UITexture));
                        string name = LuaAPI.lua_tostring(L, 2);
                        
                            bool __cl_gen_ret = GameUtils.SetTexture2UITexture( texture, name );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // GameObject target with both a name and a path, each nil or a string.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        string path = LuaAPI.lua_tostring(L, 3);
                        
                            bool __cl_gen_ret = GameUtils.SetTexture2UITexture( obj, name, path );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SetTexture2UITexture!");
        }
        
        /// <summary>
        /// Seven overloads, all starting with a GameObject. Position 2 is a GameObject or a
        /// world-position Vector3. The optional tail is a Camera, or a layer name followed by an
        /// optional distance and Camera. Branches are tried in listed order and the first match
        /// wins. RayCastHit2D(a, b, "UI", 10) has four arguments ending in a string and a number,
        /// so it reaches the (mouse, hit, layerName, distance) form.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RayCastHit2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
                
                {
                    
                    // Three arguments ending in a Camera; tested before the three-argument
                    // layer-name form further down.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)) 
                    {
                        UnityEngine.GameObject mouse = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        UnityEngine.Camera cam = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                        
                            bool __cl_gen_ret = GameUtils.RayCastHit2D( mouse, hit, cam );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two GameObjects, no camera.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                    {
                        UnityEngine.GameObject mouse = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        
                            bool __cl_gen_ret = GameUtils.RayCastHit2D( mouse, hit );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // A world position instead of a hit object, with a camera.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)) 
                    {
                        UnityEngine.GameObject mouse = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 worldPos;translator.Get(L, 2, out worldPos);
                        UnityEngine.Camera cam = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                        
                            bool __cl_gen_ret = GameUtils.RayCastHit2D( mouse, worldPos, cam );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // A world position without a camera.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                    {
                        UnityEngine.GameObject mouse = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 worldPos;translator.Get(L, 2, out worldPos);
                        
                            bool __cl_gen_ret = GameUtils.RayCastHit2D( mouse, worldPos );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Five arguments: the layer name may be nil or a string, the distance must be
                    // a Lua number, and the Camera is last.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Camera>(L, 5)) 
                    {
                        UnityEngine.GameObject mouse = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        string layerName = LuaAPI.lua_tostring(L, 3);
                        float distance = (float)LuaAPI.lua_tonumber(L, 4);
                        UnityEngine.Camera cam = (UnityEngine.Camera)translator.GetObject(L, 5, typeof(UnityEngine.Camera));
                        
                            bool __cl_gen_ret = GameUtils.RayCastHit2D( mouse, hit, layerName, distance, cam );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Layer name and distance without a camera.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject mouse = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        string layerName = LuaAPI.lua_tostring(L, 3);
                        float distance = (float)LuaAPI.lua_tonumber(L, 4);
                        
                            bool __cl_gen_ret = GameUtils.RayCastHit2D( mouse, hit, layerName, distance );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Layer name only. A string at position 3 fails the Camera test of the earlier
                    // three-argument branch, so it lands here.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject mouse = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        string layerName = LuaAPI.lua_tostring(L, 3);
                        
                            bool __cl_gen_ret = GameUtils.RayCastHit2D( mouse, hit, layerName );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.RayCastHit2D!");
        }
        
        /// <summary>
        /// Four overloads: (list, hit) followed by an optional radius, distance and checkZ, dropped
        /// only from the end. Each returns two values to Lua: the chosen GameObject first, then the
        /// list, which is passed by ref and may be replaced or changed by the C# call. Lua code
        /// that keeps only one result gets the GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UtilRaycastHitBest2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // Full form: two numbers and a strict boolean after the list and the hit
                    // object.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<System.Collections.Generic.List<UnityEngine.GameObject>>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        System.Collections.Generic.List<UnityEngine.GameObject> list = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        float radius = (float)LuaAPI.lua_tonumber(L, 3);
                        float distance = (float)LuaAPI.lua_tonumber(L, 4);
                        bool checkZ = LuaAPI.lua_toboolean(L, 5);
                        
                            // The first result is pushed before the list, which fixes the order of
                            // Lua results.
                            UnityEngine.GameObject __cl_gen_ret = GameUtils.UtilRaycastHitBest2D( ref list, hit, radius, distance, checkZ );
                            translator.Push(L, __cl_gen_ret);
                        // The second result is the list as it stands after the call. Swapping the
                        // two pushes would swap what callers receive.
                        translator.Push(L, list);
                            
                        
                        
                        
                        // Two values were pushed, so two are returned. This count must stay equal
                        // to the pushes above.
                        return 2;
                    }
                    // Radius and distance given, checkZ left to the C# overload.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<System.Collections.Generic.List<UnityEngine.GameObject>>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                    {
                        System.Collections.Generic.List<UnityEngine.GameObject> list = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        float radius = (float)LuaAPI.lua_tonumber(L, 3);
                        float distance = (float)LuaAPI.lua_tonumber(L, 4);
                        
                            UnityEngine.GameObject __cl_gen_ret = GameUtils.UtilRaycastHitBest2D( ref list, hit, radius, distance );
                            translator.Push(L, __cl_gen_ret);
                        translator.Push(L, list);
                            
                        
                        
                        
                        return 2;
                    }
                    // Radius only.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<System.Collections.Generic.List<UnityEngine.GameObject>>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                    {
                        System.Collections.Generic.List<UnityEngine.GameObject> list = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        float radius = (float)LuaAPI.lua_tonumber(L, 3);
                        
                            UnityEngine.GameObject __cl_gen_ret = GameUtils.UtilRaycastHitBest2D( ref list, hit, radius );
                            translator.Push(L, __cl_gen_ret);
                        translator.Push(L, list);
                            
                        
                        
                        
                        return 2;
                    }
                    // List and hit object only.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<System.Collections.Generic.List<UnityEngine.GameObject>>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                    {
                        System.Collections.Generic.List<UnityEngine.GameObject> list = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                        UnityEngine.GameObject hit = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.GameObject __cl_gen_ret = GameUtils.UtilRaycastHitBest2D( ref list, hit );
                            translator.Push(L, __cl_gen_ret);
                        translator.Push(L, list);
                            
                        
                        
                        
                        return 2;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.UtilRaycastHitBest2D!");
        }
        
        /// <summary>
        /// (go) or (go, isChangeScale), the flag a real boolean. The size comes back as a Vector3
        /// copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetWidgetSize2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // With the isChangeScale flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isChangeScale = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetSize2D( go, isChangeScale );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Without the flag.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetSize2D( go );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetWidgetSize2D!");
        }
        
        /// <summary>
        /// Same two forms as GetWidgetSize2D, passing the object on as pWidget.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetWidgetHalfSize2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // With the flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool isChangeScale = LuaAPI.lua_toboolean(L, 2);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetHalfSize2D( pWidget, isChangeScale );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Without the flag.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetHalfSize2D( pWidget );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetWidgetHalfSize2D!");
        }
        
        /// <summary>
        /// Four overloads. The two-argument form takes one number, fDiv, while the three- and
        /// four-argument forms take separate widthDiv and heightDiv. GetWidgetPerSize2D(w, 2) calls
        /// the fDiv overload and GetWidgetPerSize2D(w, 2, 4) the width and height one. Only the
        /// four-argument form adds isChangeScale.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetWidgetPerSize2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // Both divisors as Lua numbers plus a strict boolean.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float widthDiv = (float)LuaAPI.lua_tonumber(L, 2);
                        float heightDiv = (float)LuaAPI.lua_tonumber(L, 3);
                        bool isChangeScale = LuaAPI.lua_toboolean(L, 4);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetPerSize2D( pWidget, widthDiv, heightDiv, isChangeScale );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Both divisors, no flag.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float widthDiv = (float)LuaAPI.lua_tonumber(L, 2);
                        float heightDiv = (float)LuaAPI.lua_tonumber(L, 3);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetPerSize2D( pWidget, widthDiv, heightDiv );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // One divisor, passed as fDiv.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float fDiv = (float)LuaAPI.lua_tonumber(L, 2);
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetPerSize2D( pWidget, fDiv );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // The widget alone.
                    if(LuaAPI.lua_gettop(L) == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1)) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.GetWidgetPerSize2D( pWidget );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetWidgetPerSize2D!");
        }
        
        /// <summary>
        /// Two overloads with the same count but different result types. When position 2 is a
        /// GameObject the result is a Vector3; when it is a Vector3 size the result is a Vector4.
        /// Lua callers must expect the type that matches what they passed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Widget2Scale_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // GameObject at position 2, so a Vector3 result.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject pSprite = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        
                            UnityEngine.Vector3 __cl_gen_ret = GameUtils.Widget2Scale( pWidget, pSprite );
                            translator.PushUnityEngineVector3(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Vector3 at position 2, so a Vector4 result, pushed through the Vector4 push.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 size;translator.Get(L, 2, out size);
                        
                            UnityEngine.Vector4 __cl_gen_ret = GameUtils.Widget2Scale( pWidget, size );
                            translator.PushUnityEngineVector4(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.Widget2Scale!");
        }
        
        /// <summary>
        /// Eight overloads: the moved object is a GameObject or a UIWidget, the destination a
        /// GameObject or a UIPanel, and bLocal is optional. Every form returns a UIWidget
        /// reference. For each pairing the three-argument test sits just before the two-argument
        /// one, and the first match in listed order wins.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChangeUIPanel_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // GameObject into a GameObject, with bLocal.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject pObj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject pOldPanel = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        bool bLocal = LuaAPI.lua_toboolean(L, 3);
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( pObj, pOldPanel, bLocal );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // GameObject into a GameObject, without bLocal.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                    {
                        UnityEngine.GameObject pObj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.GameObject pOldPanel = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( pObj, pOldPanel );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // GameObject into a UIPanel, with bLocal.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UIPanel>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject pObj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UIPanel pNewParent = (UIPanel)translator.GetObject(L, 2, typeof(UIPanel));
                        bool bLocal = LuaAPI.lua_toboolean(L, 3);
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( pObj, pNewParent, bLocal );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // GameObject into a UIPanel, without bLocal.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UIPanel>(L, 2)) 
                    {
                        UnityEngine.GameObject pObj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UIPanel pNewParent = (UIPanel)translator.GetObject(L, 2, typeof(UIPanel));
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( pObj, pNewParent );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // UIWidget into a GameObject, with bLocal.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UIWidget>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UIWidget uiWidget = (UIWidget)translator.GetObject(L, 1, typeof(UIWidget));
                        UnityEngine.GameObject pNewParent = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        bool bLocal = LuaAPI.lua_toboolean(L, 3);
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( uiWidget, pNewParent, bLocal );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // UIWidget into a GameObject, without bLocal.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UIWidget>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                    {
                        UIWidget uiWidget = (UIWidget)translator.GetObject(L, 1, typeof(UIWidget));
                        UnityEngine.GameObject pNewParent = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( uiWidget, pNewParent );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // UIWidget into a UIPanel, with bLocal.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UIWidget>(L, 1)&& translator.Assignable<UIPanel>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UIWidget uiWidget = (UIWidget)translator.GetObject(L, 1, typeof(UIWidget));
                        UIPanel pNewParent = (UIPanel)translator.GetObject(L, 2, typeof(UIPanel));
                        bool bLocal = LuaAPI.lua_toboolean(L, 3);
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( uiWidget, pNewParent, bLocal );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // UIWidget into a UIPanel, without bLocal.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UIWidget>(L, 1)&& translator.Assignable<UIPanel>(L, 2)) 
                    {
                        UIWidget uiWidget = (UIWidget)translator.GetObject(L, 1, typeof(UIWidget));
                        UIPanel pNewParent = (UIPanel)translator.GetObject(L, 2, typeof(UIPanel));
                        
                            UIWidget __cl_gen_ret = GameUtils.ChangeUIPanel( uiWidget, pNewParent );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.ChangeUIPanel!");
        }
        
        /// <summary>
        /// (GameObject, int), unchecked, returning the C# method's boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDepth_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // A missing or non-numeric depth reads as 0 and is passed on as such.
                    int depth = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool __cl_gen_ret = GameUtils.SetDepth( pWidget, depth );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same layout as SetDepth; the integer is passed as iAddValue.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddDepth_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    int iAddValue = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool __cl_gen_ret = GameUtils.AddDepth( pWidget, iAddValue );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// (GameObject, number), unchecked. The alpha is narrowed to float and any range rule is
        /// left to the C# method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetAlpha_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float alpha = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        bool __cl_gen_ret = GameUtils.SetAlpha( pWidget, alpha );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Two distinct signatures: (GameObject, from, to) and (GameObject, from, to, Ease), the
        /// Ease type coming from the DOTween library. Both numbers must have Lua type number.
        /// Nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DoAplha_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    
                    // Three-argument form; the C# overload supplies the easing.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float from = (float)LuaAPI.lua_tonumber(L, 2);
                        float to = (float)LuaAPI.lua_tonumber(L, 3);
                        
                        GameUtils.DoAplha( pWidget, from, to );
                        
                        
                        
                        return 0;
                    }
                    // Assignable<DG.Tweening.Ease> confirms that position 4 converts to the enum
                    // before translator.Get reads it.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<DG.Tweening.Ease>(L, 4)) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float from = (float)LuaAPI.lua_tonumber(L, 2);
                        float to = (float)LuaAPI.lua_tonumber(L, 3);
                        DG.Tweening.Ease eType;translator.Get(L, 4, out eType);
                        
                        GameUtils.DoAplha( pWidget, from, to, eType );
                        
                        
                        
                        return 0;
                    }
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject pWidget = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        float from = (float)LuaAPI.lua_tonumber(L, 2);
                        float to = (float)LuaAPI.lua_tonumber(L, 3);
                        
                        GameUtils.DoAplha( pWidget, from, to );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.DoAplha!");
        }
        
        /// <summary>
        /// (go, name) or (go, atlasName, spriteName). Each string may be nil or a string but not a
        /// number. Returns the C# method's boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetSprite_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // One name string.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        
                            bool __cl_gen_ret = GameUtils.SetSprite( go, name );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Atlas and sprite names as two separate strings.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string atlasName = LuaAPI.lua_tostring(L, 2);
                        string spriteName = LuaAPI.lua_tostring(L, 3);
                        
                            bool __cl_gen_ret = GameUtils.SetSprite( go, atlasName, spriteName );
                            LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SetSprite!");
        }
        
        /// <summary>
        /// (me, limitObj, restore), read by position without checks. restore is converted to a
        /// Vector2 struct. Returns a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ConfineWidget_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                
                {
                    UnityEngine.GameObject me = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject limitObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector2 restore;translator.Get(L, 3, out restore);
                    
                        bool __cl_gen_ret = GameUtils.ConfineWidget( me, limitObj, restore );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Passes the GameObject on and pushes the BoxCollider reference the C# method returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddWidgetCollider_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.BoxCollider __cl_gen_ret = GameUtils.AddWidgetCollider( go );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// String in, string out, with no translator because both sides are primitives for Lua.
        /// lua_pushstring pushes the returned C# string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetStringLastNumber_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    string content = LuaAPI.lua_tostring(L, 1);
                    
                        string __cl_gen_ret = GameUtils.GetStringLastNumber( content );
                        LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same string-in, string-out shape as GetStringLastNumber.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetStringFristNumber_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    string content = LuaAPI.lua_tostring(L, 1);
                    
                        string __cl_gen_ret = GameUtils.GetStringFristNumber( content );
                        LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Three overloads: (content, iSubscript) and (content, iSubscript, _bReturnInt), which
        /// return a string, and (content, List&lt;string&gt;), which fills a list. The two-argument
        /// forms are told apart at position 2: a Lua number picks the subscript form, a list picks
        /// the list form. The list form returns the list after the call, since it is passed by ref.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetStringNumber_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // content may be nil or a string, the subscript must be a Lua number and the
                    // flag a real boolean.
                    if(LuaAPI.lua_gettop(L) == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        string content = LuaAPI.lua_tostring(L, 1);
                        int iSubscript = LuaAPI.xlua_tointeger(L, 2);
                        bool _bReturnInt = LuaAPI.lua_toboolean(L, 3);
                        
                            string __cl_gen_ret = GameUtils.GetStringNumber( content, iSubscript, _bReturnInt );
                            LuaAPI.lua_pushstring(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // The subscript form without the flag.
                    if(LuaAPI.lua_gettop(L) == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        string content = LuaAPI.lua_tostring(L, 1);
                        int iSubscript = LuaAPI.xlua_tointeger(L, 2);
                        
                            string __cl_gen_ret = GameUtils.GetStringNumber( content, iSubscript );
                            LuaAPI.lua_pushstring(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // The list form; it is tested after the subscript form, and a number never
                    // passes Assignable for a list.
                    if(LuaAPI.lua_gettop(L) == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Collections.Generic.List<string>>(L, 2)) 
                    {
                        string content = LuaAPI.lua_tostring(L, 1);
                        System.Collections.Generic.List<string> _output = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
                        
                        // The C# method may replace _output through ref; the next line returns the
                        // list as it stands after the call.
                        GameUtils.GetStringNumber( content, ref _output );
                        translator.Push(L, _output);
                            
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetStringNumber!");
        }
        
        /// <summary>
        /// (content, list) and (content, list, _sep). Both return the list after the call. Only the
        /// returned value is sure to hold the output if the C# method replaces the list through
        /// ref.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DisassembleString_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // The separator may be nil or a string.
                    if(LuaAPI.lua_gettop(L) == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Collections.Generic.List<string>>(L, 2)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                    {
                        string content = LuaAPI.lua_tostring(L, 1);
                        System.Collections.Generic.List<string> _output = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
                        string _sep = LuaAPI.lua_tostring(L, 3);
                        
                        GameUtils.DisassembleString( content, ref _output, _sep );
                        translator.Push(L, _output);
                            
                        
                        
                        
                        return 1;
                    }
                    // Without a separator; the C# overload supplies one.
                    if(LuaAPI.lua_gettop(L) == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Collections.Generic.List<string>>(L, 2)) 
                    {
                        string content = LuaAPI.lua_tostring(L, 1);
                        System.Collections.Generic.List<string> _output = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
                        
                        GameUtils.DisassembleString( content, ref _output );
                        translator.Push(L, _output);
                            
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.DisassembleString!");
        }
        
        /// <summary>
        /// Reads position 1 as text and returns the parsed Vector3 as a copy. Parsing rules and
        /// failure handling belong to the C# method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_String2Vector3_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    string _input = LuaAPI.lua_tostring(L, 1);
                    
                        UnityEngine.Vector3 __cl_gen_ret = GameUtils.String2Vector3( _input );
                        translator.PushUnityEngineVector3(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Same as String2Vector3, returning a Vector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_String2Vector2_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    string _input = LuaAPI.lua_tostring(L, 1);
                    
                        UnityEngine.Vector2 __cl_gen_ret = GameUtils.String2Vector2( _input );
                        translator.PushUnityEngineVector2(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// String in, boolean out, no translator. A numeric argument is turned into its text form
        /// by lua_tostring before the check.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FileExists_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    string path = LuaAPI.lua_tostring(L, 1);
                    
                        bool __cl_gen_ret = GameUtils.FileExists( path );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Takes a Color by ref and then both returns the adjusted color and writes it back into
        /// the argument at position 1. A Color value passed from Lua is changed in place as well as
        /// returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ColorTrim_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Color color;translator.Get(L, 1, out color);
                    
                    // ref lets the C# method change the local copy; the two lines below then
                    // spread that change to Lua.
                    GameUtils.ColorTrim( ref color );
                    
                    // The adjusted color is the single result.
                    translator.PushUnityEngineColor(L, color);
                        
                    // Writes the same color into the Lua value at position 1, so code that keeps
                    // the argument, not the result, still sees the change.
                    translator.UpdateUnityEngineColor(L, 1, color);
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// (go, pos, strength) or (go, pos, strength, destroyOld). Strength must be a Lua number
        /// and destroyOld a real boolean. The returned SpringPanel is pushed as a reference, so Lua
        /// can keep working with the running component.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SpringPanelBegin_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    
                    // Full form with destroyOld.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                        float _strength = (float)LuaAPI.lua_tonumber(L, 3);
                        bool _destroyOld = LuaAPI.lua_toboolean(L, 4);
                        
                            SpringPanel __cl_gen_ret = GameUtils.SpringPanelBegin( _go, _pos, _strength, _destroyOld );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Without destroyOld; the C# overload supplies it.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                        float _strength = (float)LuaAPI.lua_tonumber(L, 3);
                        
                            SpringPanel __cl_gen_ret = GameUtils.SpringPanelBegin( _go, _pos, _strength );
                            translator.Push(L, __cl_gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.SpringPanelBegin!");
        }
        
        /// <summary>
        /// Three Vector2 values read by position (src, min, max) without checks. The result is a
        /// Vector2 copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDrawScaleMatch_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    UnityEngine.Vector2 src;translator.Get(L, 1, out src);
                    UnityEngine.Vector2 min;translator.Get(L, 2, out min);
                    UnityEngine.Vector2 max;translator.Get(L, 3, out max);
                    
                        UnityEngine.Vector2 __cl_gen_ret = GameUtils.GetDrawScaleMatch( src, min, max );
                        translator.PushUnityEngineVector2(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Reads two numbers, narrows them to float and returns a boolean. No translator is used. A
        /// missing or non-numeric value reads as 0, so CompareAbs(-3) passes -3f and 0f.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CompareAbs_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    float a = (float)LuaAPI.lua_tonumber(L, 1);
                    float b = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        bool __cl_gen_ret = GameUtils.CompareAbs( a, b );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Both inputs are narrowed from double to float before the C# comparison. Two doubles that
        /// differ only beyond float precision therefore arrive equal: 1.00000001 and 1.0 both
        /// become 1f.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FloatEquals_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    float f = (float)LuaAPI.lua_tonumber(L, 1);
                    float f1 = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        bool __cl_gen_ret = GameUtils.FloatEquals( f, f1 );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// No arguments. The float result widens to a Lua number (a double) when pushed, so it
        /// carries only float precision.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Random0_1_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    
                        float __cl_gen_ret = GameUtils.Random0_1(  );
                        LuaAPI.lua_pushnumber(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Reads one integer, maxValue, and pushes the integer result. A missing argument passes 0,
        /// and the range rule for that case belongs to the C# method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RandomInt_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    int maxValue = LuaAPI.xlua_tointeger(L, 1);
                    
                        int __cl_gen_ret = GameUtils.RandomInt( maxValue );
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Two GameObjects (pSelf, pTarget) read by position; the Vector2 result is returned as a
        /// copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRad2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.GameObject pSelf = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject pTarget = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.Vector2 __cl_gen_ret = GameUtils.GetRad2D( pSelf, pTarget );
                        translator.PushUnityEngineVector2(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// (pObj, bShow) or (parent, sName, _b). The flag must be a real boolean in both. Nothing
        /// is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_VisibleParticleSystem_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // Show or hide on the object itself.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject pObj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        bool bShow = LuaAPI.lua_toboolean(L, 2);
                        
                        GameUtils.VisibleParticleSystem( pObj, bShow );
                        
                        
                        
                        return 0;
                    }
                    // Names a child of the parent object; the name may be nil or a string.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject pPatent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string sName = LuaAPI.lua_tostring(L, 2);
                        bool _b = LuaAPI.lua_toboolean(L, 3);
                        
                        GameUtils.VisibleParticleSystem( pPatent, sName, _b );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.VisibleParticleSystem!");
        }
        
        /// <summary>
        /// Four overloads of growing length: (go, name), then isForward, frame and _isPlayParticle
        /// added one at a time from the end. isForward and _isPlayParticle must be real booleans
        /// and frame a Lua number. Nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PlayAnimation_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
            
            
            
                
                {
                    
                    // Full form; frame is read as an integer.
                    if(LuaAPI.lua_gettop(L) == 5&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        bool isForward = LuaAPI.lua_toboolean(L, 3);
                        int frame = LuaAPI.xlua_tointeger(L, 4);
                        bool _isPlayParticle = LuaAPI.lua_toboolean(L, 5);
                        
                        GameUtils.PlayAnimation( go, name, isForward, frame, _isPlayParticle );
                        
                        
                        
                        return 0;
                    }
                    // Without _isPlayParticle.
                    if(LuaAPI.lua_gettop(L) == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        bool isForward = LuaAPI.lua_toboolean(L, 3);
                        int frame = LuaAPI.xlua_tointeger(L, 4);
                        
                        GameUtils.PlayAnimation( go, name, isForward, frame );
                        
                        
                        
                        return 0;
                    }
                    // Name and direction only.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        bool isForward = LuaAPI.lua_toboolean(L, 3);
                        
                        GameUtils.PlayAnimation( go, name, isForward );
                        
                        
                        
                        return 0;
                    }
                    // Name only; the C# overload supplies direction and frame.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                    {
                        UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        string name = LuaAPI.lua_tostring(L, 2);
                        
                        GameUtils.PlayAnimation( go, name );
                        
                        
                        
                        return 0;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.PlayAnimation!");
        }
        
        /// <summary>
        /// (scroll, list) or (scroll, list, _isRemove). Each returns two values: the chosen
        /// ScrollItem first, then the list, which the C# method receives by ref and may change.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetVisibleItem_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    
                    // With the _isRemove flag, which must be a real boolean.
                    if(LuaAPI.lua_gettop(L) == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Generic.List<ScrollItem>>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        UnityEngine.GameObject scroll = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        System.Collections.Generic.List<ScrollItem> _lItems = (System.Collections.Generic.List<ScrollItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<ScrollItem>));
                        bool _isRemove = LuaAPI.lua_toboolean(L, 3);
                        
                            ScrollItem __cl_gen_ret = GameUtils.GetVisibleItem( scroll, ref _lItems, _isRemove );
                            translator.Push(L, __cl_gen_ret);
                        // Second result: the list after the call.
                        translator.Push(L, _lItems);
                            
                        
                        
                        
                        return 2;
                    }
                    // Without the flag.
                    if(LuaAPI.lua_gettop(L) == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Generic.List<ScrollItem>>(L, 2)) 
                    {
                        UnityEngine.GameObject scroll = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                        System.Collections.Generic.List<ScrollItem> _lItems = (System.Collections.Generic.List<ScrollItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<ScrollItem>));
                        
                            ScrollItem __cl_gen_ret = GameUtils.GetVisibleItem( scroll, ref _lItems );
                            translator.Push(L, __cl_gen_ret);
                        translator.Push(L, _lItems);
                            
                        
                        
                        
                        return 2;
                    }
                    
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameUtils.GetVisibleItem!");
        }
        
        /// <summary>
        /// No arguments; pushes the string the C# method returns. No translator is needed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LuaGetCurDate_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    
                        string __cl_gen_ret = GameUtils.LuaGetCurDate(  );
                        LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Six integers read by position in year, month, day, hour, min, sec order, without checks.
        /// Missing trailing values read as 0, so a call with only three numbers passes 0 for hour,
        /// min and sec. Returns an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LuaGetDateSubtract_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    int year = LuaAPI.xlua_tointeger(L, 1);
                    int month = LuaAPI.xlua_tointeger(L, 2);
                    int day = LuaAPI.xlua_tointeger(L, 3);
                    int hour = LuaAPI.xlua_tointeger(L, 4);
                    int min = LuaAPI.xlua_tointeger(L, 5);
                    int sec = LuaAPI.xlua_tointeger(L, 6);
                    
                        int __cl_gen_ret = GameUtils.LuaGetDateSubtract( year, month, day, hour, min, sec );
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Three integers (hour, min, sec) read by position; missing ones read as 0. Returns an
        /// integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LuaGetNowDateSubtract_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    int hour = LuaAPI.xlua_tointeger(L, 1);
                    int min = LuaAPI.xlua_tointeger(L, 2);
                    int sec = LuaAPI.xlua_tointeger(L, 3);
                    
                        int __cl_gen_ret = GameUtils.LuaGetNowDateSubtract( hour, min, sec );
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Reads position 1 as a System.DateTime struct through the translator and pushes the
        /// string the C# method returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DateTime2String_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    System.DateTime _date;translator.Get(L, 1, out _date);
                    
                        string __cl_gen_ret = GameUtils.DateTime2String( _date );
                        LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Passes one GameObject on and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateRigidbody2DRotation_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.GameObject go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    GameUtils.UpdateRigidbody2DRotation( go );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Runs on every Lua read of GameUtils.ErrVector3 and pushes a copy of the field's current
        /// value. It returns 1 only when no exception occurred.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ErrVector3(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.PushUnityEngineVector3(L, GameUtils.ErrVector3);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes whatever delegate s_GetFreeRewardVideoCallback holds at the moment of the read,
        /// so Lua sees later C# reassignments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_s_GetFreeRewardVideoCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, GameUtils.s_GetFreeRewardVideoCallback);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// No translator: a bool needs only lua_pushboolean. The field is re-read on every access.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_isReward(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, GameUtils.isReward);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Runs when Lua assigns GameUtils.s_GetFreeRewardVideoCallback. The assigned value sits at
        /// position 1, is converted to ED_Void and replaces the previous callback in the C# field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_s_GetFreeRewardVideoCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                GameUtils.s_GetFreeRewardVideoCallback = translator.GetDelegate<ED_Void>(L, 1);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Setters push nothing, so 0 is returned.
            return 0;
        }
        
        /// <summary>
        /// Runs when Lua assigns GameUtils.isReward. Lua truth applies: assigning 0 stores true,
        /// and assigning false or nil stores false.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_isReward(RealStatePtr L)
        {
            try {
                GameUtils.isReward = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
    }
}
