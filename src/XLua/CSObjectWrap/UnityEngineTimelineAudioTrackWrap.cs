/*
 * Exposes UnityEngine.Timeline.AudioTrack to Lua through xLua. __Register fills an instance-side
 * table with one method, CreateClip, and one read-only property, outputs. It then fills a
 * class-side table whose constructor is __CreateInstance. Each callback looks up the translator
 * bound to the Lua state, takes the track from stack slot 1, calls into C#, pushes one result and
 * turns any C# exception into a Lua error.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class UnityEngineTimelineAudioTrackWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(global::UnityEngine.Timeline.AudioTrack);

            // The counts 1 and 1 match the one method and one getter registered below, so keep
            // them in step when adding or removing members.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 1, 0, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateClip", _m_CreateClip);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "outputs", _g_get_outputs);


            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);

            // Registers __CreateInstance as the constructor for calls made on the class table from
            // Lua.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);


            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack of exactly one value means no constructor arguments were given, which
                // matches the parameterless AudioTrack constructor.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
				
                    UnityEngine.Timeline.AudioTrack gen_ret = new UnityEngine.Timeline.AudioTrack();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the argument count is not one, for example when a clip is passed to the
            // constructor.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UnityEngine.Timeline.AudioTrack constructor!");
            
        }
        
		
        
		
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateClip(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the track the method was called on, as with obj:CreateClip(clip) in
                // Lua.
                UnityEngine.Timeline.AudioTrack gen_to_be_invoked = (UnityEngine.Timeline.AudioTrack)translator.FastGetCSObj(L, 1);
            
            
                // Slot 2 is converted to AudioClip by the translator rather than read as a raw C#
                // object.
                UnityEngine.AudioClip _clip = (UnityEngine.AudioClip)translator.GetObject(L, 2, typeof(UnityEngine.AudioClip));
                    
                UnityEngine.Timeline.TimelineClip gen_ret = gen_to_be_invoked.CreateClip( _clip );
                translator.Push(L, gen_ret);
                    
            
            
            
            
            return 1;
        } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        // get{} for the property
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_outputs(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Timeline.AudioTrack gen_to_be_invoked = (UnityEngine.Timeline.AudioTrack)translator.FastGetCSObj(L, 1);
                // PushAny pushes the value by its runtime type, because outputs is not pushed as
                // one fixed type.
                translator.PushAny(L, gen_to_be_invoked.outputs);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        

		
    }
}
