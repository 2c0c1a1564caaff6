/*
 * Exposes UnityEngine.Timeline.PlayableTrack to Lua through xLua. No instance methods, getters or
 * setters are registered. The class table gets only a constructor, which builds a new track when
 * called without arguments.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class UnityEngineTimelinePlayableTrackWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(global::UnityEngine.Timeline.PlayableTrack);

            // All member counts are zero, matching the empty registration between Begin and End.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 0, 0, 0, -1);

            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);


            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only the class table is on the stack, so no constructor arguments were passed.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
				
                    UnityEngine.Timeline.PlayableTrack gen_ret = new UnityEngine.Timeline.PlayableTrack();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any call with extra arguments ends here as a Lua error.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UnityEngine.Timeline.PlayableTrack constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
        
        
        

		
    }
}
