/*
 * Exposes NGUIEventDelegate to Lua through xLua. __Register fills the instance metatable with one
 * plain method, five touch events, eight Vector2 getters and four Vector2 setters, and then builds
 * the class table with a constructor. Each callback takes the Lua state, finds the
 * ObjectTranslator that belongs to it, and reads the target object from stack slot 1. It converts
 * arguments and results between Lua values and C# types. Any C# exception thrown inside a callback
 * becomes a Lua error carrying the exception text, so the failure shows up in the calling Lua
 * script.
 */
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;
    /// <summary>
    /// Holds only static callbacks and no state of its own. Every call looks the translator up
    /// again from L, so one wrapper serves any number of Lua states.
    /// </summary>
    public class NGUIEventDelegateWrap 
    {
        
        /// <summary>
        /// Binds each Lua-visible name to its callback in three tables: methods, getters and
        /// setters. The Begin and End calls have to bracket the matching RegisterFunc calls, first
        /// for the object metatable and then for the class table.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(NGUIEventDelegate);
			// The 6, 8 and 4 equal the method, getter and setter registrations below
			// (RemoveEventFocus plus five events, eight positions, four Pixel positions). Revisit
			// them when a registration is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 8, 4, -1);
			
			
            
			// Lua calls it as obj:RemoveEventFocus(), so the object arrives in slot 1 and nothing
			// else is read.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveEventFocus", _m_RemoveEventFocus);
			
			
			// Events are registered as methods, not fields. Lua subscribes with
			// obj:OnTouchBegin("+", fn) and unsubscribes with obj:OnTouchBegin("-", fn), which
			// places the object, operator and callback in slots 1, 2 and 3.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTouchBegin", _e_OnTouchBegin);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTouchEnd", _e_OnTouchEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMoving", _e_OnMoving);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDoubleTouch", _e_OnDoubleTouch);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSingleClick", _e_OnSingleClick);
			
			
			// The Ngui positions are registered as getters only, so Lua can read them but no
			// setter exists for them here.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "NguiTouchBeginPos", _g_get_NguiTouchBeginPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NguiLastTouchPos", _g_get_NguiLastTouchPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NguiOffsetPos", _g_get_NguiOffsetPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NguiTotalOffsetPos", _g_get_NguiTotalOffsetPos);
            // The Pixel positions appear in both the getter table and the setter table below.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PixelTouchBeginPos", _g_get_PixelTouchBeginPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PixelLastTouchPos", _g_get_PixelLastTouchPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PixelOffsetPos", _g_get_PixelOffsetPos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PixelTotalOffsetPos", _g_get_PixelTotalOffsetPos);
            
			// Only the four Pixel positions get setters. Each one takes the new Vector2 from slot
			// 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "PixelTouchBeginPos", _s_set_PixelTouchBeginPos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PixelLastTouchPos", _s_set_PixelLastTouchPos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PixelOffsetPos", _s_set_PixelOffsetPos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PixelTotalOffsetPos", _s_set_PixelTotalOffsetPos);
            
			// All five nulls mean no extra index or newindex handling is given, so lookups go only
			// through the tables filled above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Attaches __CreateInstance as the constructor for the class table, so Lua can create
		    // new instances.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The MonoPInvokeCallback attribute marks the static method as callable from native code.
        /// Ahead-of-time builds need that mark to hand it to the Lua runtime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a call with exactly one value on the stack builds an instance, using the
				// parameterless constructor. Any other count skips this branch and reaches the
				// invalid-arguments error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					NGUIEventDelegate gen_ret = new NGUIEventDelegate();
					// Pushes the new object onto the Lua stack. Returning 1 tells Lua that one
					// result is on top.
					translator.Push(L, gen_ret);
					return 1;
				}
				
			} catch (System.Exception gen_e) {
				// Covers exceptions from the constructor and from the push alike. The whole
				// exception text, including its stack trace, goes into the Lua error message.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count is not 1.
            return LuaAPI.luaL_error(L, "invalid arguments to NGUIEventDelegate constructor!");
            
        }
        
		
        /// <summary>
        /// Wraps NGUIEventDelegate.RemoveEventFocus as an instance method with no arguments and no
        /// results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveEventFocus(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 holds some other type, the cast throws InvalidCastException. If it
                // yields null, the call below throws NullReferenceException. In both cases the
                // catch turns the exception into a Lua error.
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
            
            
                
                    gen_to_be_invoked.RemoveEventFocus(  );
                    
                    
                
                // Zero results, so obj:RemoveEventFocus() evaluates to nothing in Lua.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Getter for NguiTouchBeginPos. The xLua getter protocol passes the object in slot 1 and
        /// expects one pushed value back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NguiTouchBeginPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                // Vector2 is a struct, so the property hands back a copy. Editing the x or y of
                // the returned value in Lua leaves the object's own position unchanged.
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.NguiTouchBeginPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 1 after the try means one value, the Vector2 pushed above, is the result.
            // The catch path returns early with an error instead.
            return 1;
        }
        
        /// <summary>
        /// Getter for NguiLastTouchPos. It follows the same read-slot-1, push-one-Vector2 pattern
        /// as NguiTouchBeginPos.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NguiLastTouchPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.NguiLastTouchPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for NguiOffsetPos. It returns the value as a Vector2 copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NguiOffsetPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.NguiOffsetPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for NguiTotalOffsetPos. Like the other Ngui positions, it has no setter
        /// registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NguiTotalOffsetPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.NguiTotalOffsetPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for PixelTouchBeginPos. It pairs with _s_set_PixelTouchBeginPos, so Lua can both
        /// read and assign this position.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PixelTouchBeginPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.PixelTouchBeginPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for PixelLastTouchPos. A matching setter is registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PixelLastTouchPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.PixelLastTouchPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for PixelOffsetPos. A matching setter is registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PixelOffsetPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.PixelOffsetPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for PixelTotalOffsetPos. It is the last of the eight getters counted in
        /// BeginObjectRegister.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PixelTotalOffsetPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.PixelTotalOffsetPos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setter for PixelTouchBeginPos. Lua assignment obj.PixelTouchBeginPos = v puts the object
        /// in slot 1 and v in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PixelTouchBeginPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 into a Vector2. A conversion failure that throws
                // lands in the catch below and becomes a Lua error.
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				// Replaces the whole Vector2 at once. Lua cannot update a single component in
				// place through this wrapper.
				gen_to_be_invoked.PixelTouchBeginPos = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they return zero results.
            return 0;
        }
        
        /// <summary>
        /// Setter for PixelLastTouchPos. It reads the new value from slot 2, as the other setters
        /// do.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PixelLastTouchPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PixelLastTouchPos = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for PixelOffsetPos.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PixelOffsetPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PixelOffsetPos = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for PixelTotalOffsetPos.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_PixelTotalOffsetPos(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PixelTotalOffsetPos = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
        /// <summary>
        /// Adds or removes a Lua callback on the OnTouchBegin event. For example,
        /// obj:OnTouchBegin("+", fn) gives a stack count of 3 with "+" in slot 2, so fn is
        /// subscribed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnTouchBegin(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Counts every value on the stack, including the object itself. A valid subscribe
                // or unsubscribe call therefore has exactly 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                // The callback is converted before the argument count is checked. A missing or
                // unconvertible slot 3 therefore reports the "#3 need" error even when the count
                // is also wrong.
                NGUIEventDelegate.EventParams gen_delegate_cb = translator.GetDelegate<NGUIEventDelegate.EventParams>(L, 3);
                if(gen_delegate_cb == null) {
                    return LuaAPI.luaL_error(L, "#3 need NGUIEventDelegate.EventParams!");
                }
                // With any count other than 3, neither branch runs and control falls through to
                // the invalid-arguments error.
                if(gen_param_count == 3) {
                
                    // Subscribing the same delegate twice adds two entries, and both run each time
                    // the event fires.
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnTouchBegin += gen_delegate_cb;
                        
                        
                        return 0;
                    }
                    // C# removal drops the last equal entry from the invocation list. If no equal
                    // delegate is subscribed, it does nothing and still returns normally.
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnTouchBegin -= gen_delegate_cb;
                        
                        
                        return 0;
                    }
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for a wrong argument count or for an operator other than "+" or "-". For
            // example, obj:OnTouchBegin("*", fn) matches neither string check.
            LuaAPI.luaL_error(L, "invalid arguments to NGUIEventDelegate.OnTouchBegin!");
            return 0;
        }
        
        /// <summary>
        /// Same add-or-remove protocol as OnTouchBegin, applied to the OnTouchEnd event.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnTouchEnd(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                // Slot 3 must convert to NGUIEventDelegate.EventParams, the delegate type shared
                // by all five events.
                NGUIEventDelegate.EventParams gen_delegate_cb = translator.GetDelegate<NGUIEventDelegate.EventParams>(L, 3);
                if(gen_delegate_cb == null) {
                    return LuaAPI.luaL_error(L, "#3 need NGUIEventDelegate.EventParams!");
                }
                if(gen_param_count == 3) {
                
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnTouchEnd += gen_delegate_cb;
                        
                        
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnTouchEnd -= gen_delegate_cb;
                        
                        
                        return 0;
                    }
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Raised when the count is not 3 or slot 2 is neither "+" nor "-".
            LuaAPI.luaL_error(L, "invalid arguments to NGUIEventDelegate.OnTouchEnd!");
            return 0;
        }
        
        /// <summary>
        /// Same protocol for OnMoving. For example, obj:OnMoving("-", fn) with fn previously added
        /// removes one subscription.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnMoving(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                NGUIEventDelegate.EventParams gen_delegate_cb = translator.GetDelegate<NGUIEventDelegate.EventParams>(L, 3);
                if(gen_delegate_cb == null) {
                    return LuaAPI.luaL_error(L, "#3 need NGUIEventDelegate.EventParams!");
                }
                if(gen_param_count == 3) {
                
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnMoving += gen_delegate_cb;
                        
                        
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnMoving -= gen_delegate_cb;
                        
                        
                        return 0;
                    }
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any operator or argument shape not handled above ends here with an error naming
            // OnMoving.
            LuaAPI.luaL_error(L, "invalid arguments to NGUIEventDelegate.OnMoving!");
            return 0;
        }
        
        /// <summary>
        /// Same protocol for OnDoubleTouch. The callback is taken from slot 3 and the operator from
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnDoubleTouch(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                NGUIEventDelegate.EventParams gen_delegate_cb = translator.GetDelegate<NGUIEventDelegate.EventParams>(L, 3);
                if(gen_delegate_cb == null) {
                    return LuaAPI.luaL_error(L, "#3 need NGUIEventDelegate.EventParams!");
                }
                if(gen_param_count == 3) {
                
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnDoubleTouch += gen_delegate_cb;
                        
                        
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnDoubleTouch -= gen_delegate_cb;
                        
                        
                        return 0;
                    }
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Error path for OnDoubleTouch, reached for a bad count or an unknown operator.
            LuaAPI.luaL_error(L, "invalid arguments to NGUIEventDelegate.OnDoubleTouch!");
            return 0;
        }
        
        /// <summary>
        /// Same protocol for OnSingleClick, the last of the five event wrappers registered as
        /// methods.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnSingleClick(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                NGUIEventDelegate gen_to_be_invoked = (NGUIEventDelegate)translator.FastGetCSObj(L, 1);
                NGUIEventDelegate.EventParams gen_delegate_cb = translator.GetDelegate<NGUIEventDelegate.EventParams>(L, 3);
                if(gen_delegate_cb == null) {
                    return LuaAPI.luaL_error(L, "#3 need NGUIEventDelegate.EventParams!");
                }
                if(gen_param_count == 3) {
                
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnSingleClick += gen_delegate_cb;
                        
                        
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnSingleClick -= gen_delegate_cb;
                        
                        
                        return 0;
                    }
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Error path for OnSingleClick, reached for a bad count or an unknown operator.
            LuaAPI.luaL_error(L, "invalid arguments to NGUIEventDelegate.OnSingleClick!");
            return 0;
        }
        
		
		
		
		
    }
}
