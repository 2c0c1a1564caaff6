#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

namespace XLua.CSObjectWrap
{
    using System;using System.Collections.Generic;

    public class ConsoleLogWindowWrap 
    {
        
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ConsoleLogWindow);
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 5, 5, -1);
			
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetVisible", _m_SetVisible);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_IsVisible", _g_get_m_IsVisible);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "contentGo", _g_get_contentGo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "panelGo", _g_get_panelGo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "clearBtn", _g_get_clearBtn);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "closeBtn", _g_get_closeBtn);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_IsVisible", _s_set_m_IsVisible);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "contentGo", _s_set_contentGo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "panelGo", _s_set_panelGo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "clearBtn", _s_set_clearBtn);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "closeBtn", _s_set_closeBtn);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 2);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_logEntries", _g_get_m_logEntries);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_logTypeEntries", _g_get_m_logTypeEntries);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_logEntries", _s_set_m_logEntries);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_logTypeEntries", _s_set_m_logTypeEntries);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(LuaAPI.lua_gettop(L) == 1)
                {
					ConsoleLogWindow __cl_gen_ret = new ConsoleLogWindow();
					translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to ConsoleLogWindow constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetVisible(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                
                bool _visible = LuaAPI.lua_toboolean(L, 2);
                
                
                __cl_gen_to_be_invoked.SetVisible( _visible );
                
                
                
                return 0;
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_logEntries(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, ConsoleLogWindow.m_logEntries);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_logTypeEntries(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, ConsoleLogWindow.m_logTypeEntries);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_IsVisible(RealStatePtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.m_IsVisible);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_contentGo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.contentGo);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_panelGo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.panelGo);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_clearBtn(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.clearBtn);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_closeBtn(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.closeBtn);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_logEntries(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    ConsoleLogWindow.m_logEntries = (System.Collections.Generic.List<string>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<string>));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_logTypeEntries(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
			    ConsoleLogWindow.m_logTypeEntries = (System.Collections.Generic.List<UnityEngine.LogType>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.LogType>));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_IsVisible(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_IsVisible = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_contentGo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.contentGo = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_panelGo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.panelGo = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_clearBtn(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.clearBtn = (UnityEngine.UI.Button)translator.GetObject(L, 2, typeof(UnityEngine.UI.Button));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_closeBtn(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ConsoleLogWindow __cl_gen_to_be_invoked = (ConsoleLogWindow)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.closeBtn = (UnityEngine.UI.Button)translator.GetObject(L, 2, typeof(UnityEngine.UI.Button));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
		
		
		
		
    }
}
