#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;


namespace XLua.CSObjectWrap
{
    using System;    
    using UnityEngine;
	
    public partial class WJUtilsWrap 
    {           
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowARCamera_xlua_st_(RealStatePtr L)
        {		
		    try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            int __gen_param_count = LuaAPI.lua_gettop(L);            
            if(__gen_param_count == 9&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 7)&& LuaAPI.lua_type(L, 8) == LuaTypes.LUA_TBOOLEAN&& (LuaAPI.lua_isnil(L, 9) || LuaAPI.lua_type(L, 9) == LuaTypes.LUA_TSTRING)) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                bool _bGuideCameraAnimation = LuaAPI.lua_toboolean(L, 3);
                bool _bShowTopBar = LuaAPI.lua_toboolean(L, 4);
                bool _bShowBottomBar = LuaAPI.lua_toboolean(L, 5);
                bool _bShowStorageBtn = LuaAPI.lua_toboolean(L, 6);
                WJUtils.OnActionCallbackDelegate _action = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 7);
                bool _bBigStroyView = LuaAPI.lua_toboolean(L, 8);
                string _panelImageName = LuaAPI.lua_tostring(L, 9);
                
                WJUtils.ShowARCamera( _id, _sceneName, _bGuideCameraAnimation, _bShowTopBar, _bShowBottomBar, _bShowStorageBtn, _action, _bBigStroyView, _panelImageName );
                
                
                
                return 0;
            }
            if(__gen_param_count == 8&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 7)&& LuaAPI.lua_type(L, 8) == LuaTypes.LUA_TBOOLEAN) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                bool _bGuideCameraAnimation = LuaAPI.lua_toboolean(L, 3);
                bool _bShowTopBar = LuaAPI.lua_toboolean(L, 4);
                bool _bShowBottomBar = LuaAPI.lua_toboolean(L, 5);
                bool _bShowStorageBtn = LuaAPI.lua_toboolean(L, 6);
                WJUtils.OnActionCallbackDelegate _action = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 7);
                bool _bBigStroyView = LuaAPI.lua_toboolean(L, 8);
                
                WJUtils.ShowARCamera( _id, _sceneName, _bGuideCameraAnimation, _bShowTopBar, _bShowBottomBar, _bShowStorageBtn, _action, _bBigStroyView );
                
                
                
                return 0;
            }
            if(__gen_param_count == 7&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 7)) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                bool _bGuideCameraAnimation = LuaAPI.lua_toboolean(L, 3);
                bool _bShowTopBar = LuaAPI.lua_toboolean(L, 4);
                bool _bShowBottomBar = LuaAPI.lua_toboolean(L, 5);
                bool _bShowStorageBtn = LuaAPI.lua_toboolean(L, 6);
                WJUtils.OnActionCallbackDelegate _action = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 7);
                
                WJUtils.ShowARCamera( _id, _sceneName, _bGuideCameraAnimation, _bShowTopBar, _bShowBottomBar, _bShowStorageBtn, _action );
                
                
                
                return 0;
            }
            if(__gen_param_count == 6&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                bool _bGuideCameraAnimation = LuaAPI.lua_toboolean(L, 3);
                bool _bShowTopBar = LuaAPI.lua_toboolean(L, 4);
                bool _bShowBottomBar = LuaAPI.lua_toboolean(L, 5);
                bool _bShowStorageBtn = LuaAPI.lua_toboolean(L, 6);
                
                WJUtils.ShowARCamera( _id, _sceneName, _bGuideCameraAnimation, _bShowTopBar, _bShowBottomBar, _bShowStorageBtn );
                
                
                
                return 0;
            }
            if(__gen_param_count == 5&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                bool _bGuideCameraAnimation = LuaAPI.lua_toboolean(L, 3);
                bool _bShowTopBar = LuaAPI.lua_toboolean(L, 4);
                bool _bShowBottomBar = LuaAPI.lua_toboolean(L, 5);
                
                WJUtils.ShowARCamera( _id, _sceneName, _bGuideCameraAnimation, _bShowTopBar, _bShowBottomBar );
                
                
                
                return 0;
            }
            if(__gen_param_count == 4&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                bool _bGuideCameraAnimation = LuaAPI.lua_toboolean(L, 3);
                bool _bShowTopBar = LuaAPI.lua_toboolean(L, 4);
                
                WJUtils.ShowARCamera( _id, _sceneName, _bGuideCameraAnimation, _bShowTopBar );
                
                
                
                return 0;
            }
            if(__gen_param_count == 3&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                bool _bGuideCameraAnimation = LuaAPI.lua_toboolean(L, 3);
                
                WJUtils.ShowARCamera( _id, _sceneName, _bGuideCameraAnimation );
                
                
                
                return 0;
            }
            if(__gen_param_count == 2&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
            {
                int _id = LuaAPI.xlua_tointeger(L, 1);
                string _sceneName = LuaAPI.lua_tostring(L, 2);
                
                WJUtils.ShowARCamera( _id, _sceneName );
                
                
                
                return 0;
            }
            
        } catch(System.Exception __gen_e) {
		    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		}
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ShowARCamera!");
            
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDeviceType_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    string __cl_gen_ret = WJUtils.GetDeviceType(  );
                    LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIPhone_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.IsIPhone(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIPad_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.IsIPad(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIPhone5_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.IsIPhone5(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIosLowPerformanceDevice_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.IsIosLowPerformanceDevice(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIosLowPerformanceDeviceIPad2_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.IsIosLowPerformanceDeviceIPad2(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIosLowPerformanceDeviceIPad2Mini1_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.IsIosLowPerformanceDeviceIPad2Mini1(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_getIOSDisplayScaleTimes_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    float __cl_gen_ret = WJUtils.getIOSDisplayScaleTimes(  );
                    LuaAPI.lua_pushnumber(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIosRetina_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.IsIosRetina(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDeviceOSVersion_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    float __cl_gen_ret = WJUtils.GetDeviceOSVersion(  );
                    LuaAPI.lua_pushnumber(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPlatformStoreName_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    string __cl_gen_ret = WJUtils.GetPlatformStoreName(  );
                    LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetChannelName_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    string __cl_gen_ret = WJUtils.GetChannelName(  );
                    LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetCompassBIStyleDeviceType_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    string __cl_gen_ret = WJUtils.GetCompassBIStyleDeviceType(  );
                    LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDeviceOSFullname_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    string __cl_gen_ret = WJUtils.GetDeviceOSFullname(  );
                    LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDeviceUID_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    string __cl_gen_ret = WJUtils.GetDeviceUID(  );
                    LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HasIDFA_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                {
                    
                    
                    bool __cl_gen_ret = WJUtils.HasIDFA(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RegisterNotification_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                
                {
                    
                    WJUtils.RegisterNotification(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearAllLocalNotifications_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                
                {
                    
                    WJUtils.ClearAllLocalNotifications(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddCommonLocalNotifications_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
            
            {
                string _strTitle = LuaAPI.lua_tostring(L, 1);
                string _strContext = LuaAPI.lua_tostring(L, 2);
                string _strSoundName = LuaAPI.lua_tostring(L, 3);
                
                WJUtils.AddCommonLocalNotifications( _strTitle, _strContext, _strSoundName );
                
                
                
                return 0;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddLocalNotification_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
            if(__gen_param_count == 4
                && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING))
            {
                string message = LuaAPI.lua_tostring(L, 1);
                float time = (float)LuaAPI.lua_tonumber(L, 2);
                bool repeatDaily = LuaAPI.lua_toboolean(L, 3);
                string soundName = LuaAPI.lua_tostring(L, 4);
                
                WJUtils.AddLocalNotification( message, time, repeatDaily, soundName );
                
                
                
                return 0;
            }
            if(__gen_param_count == 3
                && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
            {
                string message = LuaAPI.lua_tostring(L, 1);
                float time = (float)LuaAPI.lua_tonumber(L, 2);
                bool repeatDaily = LuaAPI.lua_toboolean(L, 3);
                
                WJUtils.AddLocalNotification( message, time, repeatDaily );
                
                
                
                return 0;
            }
            if(__gen_param_count == 2
                && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
            {
                string message = LuaAPI.lua_tostring(L, 1);
                float time = (float)LuaAPI.lua_tonumber(L, 2);
                
                WJUtils.AddLocalNotification( message, time );
                
                
                
                return 0;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.AddLocalNotification!");
        }
        
            
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadDictObjectByKeys_xlua_st_(RealStatePtr L)
        {		
		    try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
            
            {
                object _dict = translator.GetObject(L, 1, typeof(object));
                string[] _strAPIKeyPath = translator.GetParams<string>(L, 2);
                
                object __cl_gen_ret = WJUtils.ReadDictObjectByKeys( _dict, _strAPIKeyPath );
                translator.PushAny(L, __cl_gen_ret);
                    
                
                
                
                
                return 1;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadDictStringByKeys_xlua_st_(RealStatePtr L)
        {		
		    try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
            
            {
                object _dict = translator.GetObject(L, 1, typeof(object));
                string[] _strAPIKeyPath = translator.GetParams<string>(L, 2);
                
                string __cl_gen_ret = WJUtils.ReadDictStringByKeys( _dict, _strAPIKeyPath );
                LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                
                
                
                
                return 1;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadDictFloatByKeys_xlua_st_(RealStatePtr L)
        {		
		    try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
            
            {
                object _dict = translator.GetObject(L, 1, typeof(object));
                string[] _strAPIKeyPath = translator.GetParams<string>(L, 2);
                
                float __cl_gen_ret = WJUtils.ReadDictFloatByKeys( _dict, _strAPIKeyPath );
                LuaAPI.lua_pushnumber(L, __cl_gen_ret);
                    
                
                
                
                
                return 1;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadDictIntByKeys_xlua_st_(RealStatePtr L)
        {		
		    try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
            
            {
                object _dict = translator.GetObject(L, 1, typeof(object));
                string[] _strAPIKeyPath = translator.GetParams<string>(L, 2);
                
                int __cl_gen_ret = WJUtils.ReadDictIntByKeys( _dict, _strAPIKeyPath );
                LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                
                
                
                
                return 1;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GameCenterLogin_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                
                {
                    
                    WJUtils.GameCenterLogin(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GameCenterShowLeaderBoard_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                
                {
                    
                    WJUtils.GameCenterShowLeaderBoard(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GameCenterShowAchievement_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                
                {
                    
                    WJUtils.GameCenterShowAchievement(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GameCenterSubmitScore_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
            
            {
                long _lScoreValue = LuaAPI.lua_toint64(L, 1);
                string _strScoreId = LuaAPI.lua_tostring(L, 2);
                
                WJUtils.GameCenterSubmitScore( _lScoreValue, _strScoreId );
                
                
                
                return 0;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GameCenterSubmitAchievement_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
            
            {
                float _lAchievementValue = (float)LuaAPI.lua_tonumber(L, 1);
                string _strAchievementId = LuaAPI.lua_tostring(L, 2);
                
                WJUtils.GameCenterSubmitAchievement( _lAchievementValue, _strAchievementId );
                
                
                
                return 0;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsGetFreeUnlocked_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
            	string _strName = LuaAPI.lua_tostring( L, 1 );
            	
            
            {
                
                
                bool __cl_gen_ret = WJUtils.IsGetFreeUnlocked( _strName );
                LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                
                
                
                
                return 1;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetGetFreeUnlocked_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
            	string _strName = LuaAPI.lua_tostring( L, 1 );
            	bool _bIsUnlocked = LuaAPI.lua_toboolean( L, 2 );
            	
            
            {
                
                WJUtils.SetGetFreeUnlocked( _strName, _bIsUnlocked );
                
                
                
                
                return 0;
            }
            
        } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
        }
        
            
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearGetFreeUnlocked_xlua_st_(RealStatePtr L)
        {		
		    try {
            
            
            
                
                {
                    
                    WJUtils.ClearGetFreeUnlocked(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception __gen_e) {
		        return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
		    }
		    
        }
        
		
		
		
		
    }
}
