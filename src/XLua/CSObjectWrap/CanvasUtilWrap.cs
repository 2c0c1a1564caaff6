/*
 * Exposes the CanvasUtil class to Lua through XLua, so scripts can create canvases, draw points,
 * query progress, save results to textures and read or write its properties. __Register fills the
 * type's Lua tables with one static callback per method, property getter, property setter and
 * event, plus a constructor and two static values. Each callback follows the same path: find the
 * ObjectTranslator for the Lua state, take the CanvasUtil instance from stack slot 1, convert the
 * remaining slots to C# values, call the member, push any result, and return how many values it
 * pushed. Where a member has overloads, the argument count and types are tested in a fixed order
 * to pick one. Any C# exception is caught and raised again as a Lua error, so it never crosses the
 * native boundary.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binding class holding only static callbacks; it keeps no state of its own, and everything it
    /// needs comes from the Lua state passed to each call.
    /// </summary>
    public class CanvasUtilWrap
    {
        public CanvasUtilWrap()
        {
        }
        
        /// <summary>
        /// Must run before Lua code touches CanvasUtil, because it builds the method, getter and
        /// setter tables for instances and the class table for static access. The Begin and End
        /// calls for each phase must stay paired and in order, since each Begin leaves tables on
        /// the Lua stack that the RegisterFunc calls below fill in and the matching End consumes.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
			// The translator is looked up per Lua state, so each state keeps its own object
			// mapping; every callback below repeats this lookup rather than caching it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CanvasUtil);
			// The numbers after the translator are size hints for the tables being built: 14
			// methods, 14 getters and 11 setters, matching the RegisterFunc calls that follow. If
			// members are added or removed, keep these counts in step.
			Utils.BeginObjectRegister(type, L, translator, 0, 14, 14, 11, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetDefaultCanvasMaterial", _m_SetDefaultCanvasMaterial);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPaintBrushShader", _m_SetPaintBrushShader);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DrawPoint", _m_DrawPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsFinishDraw", _m_IsFinishDraw);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDrawPercentage", _m_GetDrawPercentage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BlendToTarget", _m_BlendToTarget);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearDrawRender", _m_ClearDrawRender);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTargetTexture", _m_SetTargetTexture);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMainTexture", _m_SetMainTexture);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveResultToTexture", _m_SaveResultToTexture);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Save2Texture", _m_Save2Texture);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMaterial", _m_GetMaterial);
			// The event is registered in the method table, so Lua changes it with a call such as
			// obj:OnDrawRendererBefore("+", fn); see _e_OnDrawRendererBefore for how the arguments
			// are read.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDrawRendererBefore", _e_OnDrawRendererBefore);
			
			
			// Getter names are the keys Lua reads, so they keep the C# spellings exactly,
			// including TextureWith and TextureHeigth.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "CanvasMaterial", _g_get_CanvasMaterial);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PaintMaterial", _g_get_PaintMaterial);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Renderer", _g_get_Renderer);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FillCount", _g_get_FillCount);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SaveTextureShader", _g_get_SaveTextureShader);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SaveTextureCoverDestColor", _g_get_SaveTextureCoverDestColor);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mRenderTexture", _g_get_mRenderTexture);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TextureWith", _g_get_TextureWith);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TextureHeigth", _g_get_TextureHeigth);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FillTileSpace", _g_get_FillTileSpace);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FillRate", _g_get_FillRate);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PaintBrush", _g_get_PaintBrush);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PaintShader", _g_get_PaintShader);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ClearColor", _g_get_ClearColor);
			
			
			// Only 11 of the 14 readable properties get a setter, so PaintMaterial, Renderer and
			// FillCount are read-only from Lua, and assigning them fails there rather than
			// reaching C#.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "CanvasMaterial", _s_set_CanvasMaterial);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SaveTextureShader", _s_set_SaveTextureShader);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SaveTextureCoverDestColor", _s_set_SaveTextureCoverDestColor);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mRenderTexture", _s_set_mRenderTexture);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TextureWith", _s_set_TextureWith);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TextureHeigth", _s_set_TextureHeigth);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "FillTileSpace", _s_set_FillTileSpace);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "FillRate", _s_set_FillRate);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "PaintBrush", _s_set_PaintBrush);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "PaintShader", _s_set_PaintShader);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ClearColor", _s_set_ClearColor);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table; __CreateInstance is what runs when Lua calls the class like a
		    // function. The trailing numbers are size hints for that table.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			// The static field is read once, when __Register runs, and that value is stored in the
			// class table. If the C# field is reassigned later, Lua still sees the object captured
			// here.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "mCanvasCleanEffectSaveShader", CanvasUtil.mCanvasCleanEffectSaveShader);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "mCanvasDrawColorShader", CanvasUtil.mCanvasDrawColorShader);
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute lets the native Lua runtime call this static method as a callback on
        /// ahead-of-time compiled platforms. Every Lua-facing callback in this class carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A constructor call from Lua passes the class table as the first stack value, so
                // a top of 1 means the script passed no arguments. Calling with any arguments
                // skips this block and reaches the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    CanvasUtil gen_ret = new CanvasUtil();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception text, including its stack trace, becomes the Lua error message, so
                // script-side error handlers see the C# failure.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no argument pattern matched; the exception path returns before it.
            return LuaAPI.luaL_error(L, "invalid arguments to CanvasUtil constructor!");
            
        }
        
		
        
		
        
        /// <summary>
        /// Takes no arguments and does not check the argument count, so any extra values Lua passes
        /// are ignored. It returns 0 because nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDefaultCanvasMaterial(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 is not a CanvasUtil the cast throws, and a null instance throws on the
                // call below; either way the catch turns it into a Lua error. Scripts must
                // therefore call with a colon (obj:Method()) so that the object sits in slot 1.
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
                
                
                    
                    {
                        
                        gen_to_be_invoked.SetDefaultCanvasMaterial(  );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetPaintBrushShader(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                {
                    // Lua converts a number in slot 2 to its string form here, so
                    // SetPaintBrushShader(12) passes "12". There is no type check, so other values
                    // are not rejected by this wrapper.
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetPaintBrushShader( _path );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DrawPoint(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
            
            
                // First overload tried: a world position. A top of 4 counts the instance plus
                // three arguments. Because this test runs before the Ray test, a value that is
                // assignable to Vector3 is always treated as a position.
                if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Color>(L, 3)&& translator.Assignable<UnityEngine.Vector2>(L, 4)) 
                {
                    UnityEngine.Vector3 _worldPos;translator.Get(L, 2, out _worldPos);
                    UnityEngine.Color color;translator.Get(L, 3, out color);
                    UnityEngine.Vector2 pos;translator.Get(L, 4, out pos);
                    
                    // The boolean result is pushed back, so Lua receives true or false as the
                    // single return value.
                    bool gen_ret = gen_to_be_invoked.DrawPoint( _worldPos, color, pos );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                // Second overload, reached when slot 2 is not a Vector3: the point is given as a
                // Ray. Slots 3 and 4 are read the same way as in the Vector3 branch.
                if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<UnityEngine.Ray>(L, 2)&& translator.Assignable<UnityEngine.Color>(L, 3)&& translator.Assignable<UnityEngine.Vector2>(L, 4)) 
                {
                    UnityEngine.Ray _ray;translator.Get(L, 2, out _ray);
                    UnityEngine.Color color;translator.Get(L, 3, out color);
                    UnityEngine.Vector2 pos;translator.Get(L, 4, out pos);
                    
                    bool gen_ret = gen_to_be_invoked.DrawPoint( _ray, color, pos );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is not 4 or slot 2 is neither a Vector3 nor a Ray; a call
            // with only three values on the stack, such as obj:DrawPoint(pos, color), ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to CanvasUtil.DrawPoint!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsFinishDraw(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
            
            
                // With only the instance on the stack, the no-argument overload is used.
                if(LuaAPI.lua_gettop(L) == 1) 
                {
                    
                    bool gen_ret = gen_to_be_invoked.IsFinishDraw(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                // The second overload requires slot 2 to be a Lua number. obj:IsFinishDraw(0.8)
                // takes this branch, but obj:IsFinishDraw("0.8") is a string type and falls
                // through to the invalid-arguments error, even though Lua could convert it.
                if(LuaAPI.lua_gettop(L) == 2 && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    // Lua numbers are doubles, so the value is narrowed to float; 0.8 arrives as
                    // the nearest float, about 0.800000012.
                    float percent = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    bool gen_ret = gen_to_be_invoked.IsFinishDraw( percent );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CanvasUtil.IsFinishDraw!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDrawPercentage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
                
                
                    
                    {
                        
                        float gen_ret = gen_to_be_invoked.GetDrawPercentage(  );
                        // The float result widens to a Lua number without loss.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_BlendToTarget(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
                
                
                    
                    {
                        
                        // Like the other zero-argument methods, it ignores extra arguments and
                        // pushes nothing.
                        gen_to_be_invoked.BlendToTarget(  );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Clear(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
                
                
                    
                    {
                        
                        // Same shape as BlendToTarget: no argument check and no return value to
                        // Lua.
                        gen_to_be_invoked.Clear(  );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearDrawRender(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
                
                
                    
                    {
                        
                        // Distinct from Clear on the C# side; this wrapper only forwards the call.
                        gen_to_be_invoked.ClearDrawRender(  );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetTargetTexture(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                {
                    // The path is passed as whatever string Lua yields for slot 2, with no check
                    // that slot 2 was given.
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetTargetTexture( _path );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetMainTexture(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                {
                    // Same conversion as in SetTargetTexture; a numeric argument arrives as its
                    // string form.
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetMainTexture( _path );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveResultToTexture(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
            
            
                {
                    // Slot 2 is converted with the Texture2D type requested, and the result is
                    // cast. A value of another type makes the cast throw, which ends in the catch
                    // below.
                    UnityEngine.Texture2D _texture = (UnityEngine.Texture2D)translator.GetObject(L, 2, typeof(UnityEngine.Texture2D));
                    
                    // The C# method takes the texture by ref and may replace it. Lua cannot see
                    // that change in its own variable, so the wrapper pushes the final reference
                    // back, and scripts should use the returned value: tex =
                    // obj:SaveResultToTexture(tex).
                    gen_to_be_invoked.SaveResultToTexture( ref _texture );
                    translator.Push(L, _texture);
                        
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Save2Texture(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                
            
            
                // Three-value form: texture plus an explicit SaveMaterialUseTexture value. It is
                // tested before the two-value form, but the two cannot overlap because the counts
                // differ.
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<UnityEngine.Texture2D>(L, 2)&& translator.Assignable<CanvasUtil.SaveMaterialUseTexture>(L, 3)) 
                {
                    UnityEngine.Texture2D outTexture = (UnityEngine.Texture2D)translator.GetObject(L, 2, typeof(UnityEngine.Texture2D));
                    // The enum is read through the translator, so Lua can pass it as the value
                    // XLua exposes for that enum.
                    CanvasUtil.SaveMaterialUseTexture type;translator.Get(L, 3, out type);
                    
                    gen_to_be_invoked.Save2Texture( ref outTexture, type );
                    translator.Push(L, outTexture);
                        
                    
                    
                    
                    return 1;
                }
                // Two-value form, obj:Save2Texture(tex), where the mode is left out.
                if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<UnityEngine.Texture2D>(L, 2)) 
                {
                    UnityEngine.Texture2D outTexture = (UnityEngine.Texture2D)translator.GetObject(L, 2, typeof(UnityEngine.Texture2D));
                    
                    // The wrapper supplies TragetAndDraw itself when Lua leaves the mode out, so
                    // this branch matches Save2Texture(tex,
                    // CanvasUtil.SaveMaterialUseTexture.TragetAndDraw).
                    gen_to_be_invoked.Save2Texture( ref outTexture, CanvasUtil.SaveMaterialUseTexture.TragetAndDraw );
                    // As with SaveResultToTexture, the possibly replaced texture is returned,
                    // because the ref update cannot reach the Lua variable.
                    translator.Push(L, outTexture);
                        
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CanvasUtil.Save2Texture!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMaterial(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                {
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                        // The material lookup result is pushed as one return value; slot 2 is read
                        // as a string with the same conversion as the other path-taking methods.
                        UnityEngine.Material gen_ret = gen_to_be_invoked.GetMaterial( _path );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
        
        
        
        /// <summary>
        /// Getters receive the instance in slot 1, push exactly one value and return 1.
        /// Reference-type properties are pushed as objects the translator tracks, so Lua holds the
        /// same C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CanvasMaterial(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CanvasMaterial);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PaintMaterial(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PaintMaterial);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Renderer(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Renderer);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FillCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // Integer properties are pushed as Lua integers; FillCount has no setter, so Lua
                // can only read it.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FillCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SaveTextureShader(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // String properties are pushed as Lua strings.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.SaveTextureShader);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SaveTextureCoverDestColor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // Color is a struct, so Lua receives a copy; changing its fields in Lua does not
                // change the stored color until the value is assigned back through the setter.
                translator.PushUnityEngineColor(L, gen_to_be_invoked.SaveTextureCoverDestColor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mRenderTexture(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // The render texture is pushed as the object itself, so Lua code works on the same
                // RenderTexture the C# side holds.
                translator.Push(L, gen_to_be_invoked.mRenderTexture);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TextureWith(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TextureWith);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TextureHeigth(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TextureHeigth);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FillTileSpace(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FillTileSpace);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FillRate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // FillRate is a float, pushed as a Lua number; its setter narrows it back to
                // float.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.FillRate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PaintBrush(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PaintBrush);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PaintShader(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PaintShader);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ClearColor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // Same copy rule as SaveTextureCoverDestColor: assign the whole color back to
                // change it.
                translator.PushUnityEngineColor(L, gen_to_be_invoked.ClearColor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
		
        /// <summary>
        /// Setters receive the instance in slot 1 and the new value in slot 2, push nothing and
        /// return 0. A conversion or cast failure becomes a Lua error, and the property is left
        /// unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CanvasMaterial(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // The value is converted as a Material and cast; a value of the wrong type throws
                // into the catch rather than storing a bad reference.
                gen_to_be_invoked.CanvasMaterial = (UnityEngine.Material)translator.GetObject(L, 2, typeof(UnityEngine.Material));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SaveTextureShader(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // The string form of slot 2 is stored, so assigning a number stores its decimal
                // text.
                gen_to_be_invoked.SaveTextureShader = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SaveTextureCoverDestColor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // The color is rebuilt from slot 2 into a local struct before it is assigned, so
                // the property gets a complete value in one step.
                UnityEngine.Color gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SaveTextureCoverDestColor = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mRenderTexture(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // Same typed conversion as CanvasMaterial, here requesting RenderTexture.
                gen_to_be_invoked.mRenderTexture = (UnityEngine.RenderTexture)translator.GetObject(L, 2, typeof(UnityEngine.RenderTexture));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TextureWith(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // Slot 2 is read as an integer, so width, height and tile spacing can be set from
                // plain Lua numbers.
                gen_to_be_invoked.TextureWith = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TextureHeigth(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TextureHeigth = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_FillTileSpace(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FillTileSpace = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_FillRate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // lua_tonumber gives 0 for a value that is not a number or a numeric string, so a
                // bad assignment sets FillRate to 0 rather than raising an error.
                gen_to_be_invoked.FillRate = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PaintBrush(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // PaintBrush takes any Texture, not only Texture2D, because the conversion
                // requests the base Texture type.
                gen_to_be_invoked.PaintBrush = (UnityEngine.Texture)translator.GetObject(L, 2, typeof(UnityEngine.Texture));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PaintShader(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // Same string handling as SaveTextureShader.
                gen_to_be_invoked.PaintShader = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ClearColor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // Same struct rebuild as SaveTextureCoverDestColor, for the clear color.
                UnityEngine.Color gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ClearColor = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
		
        /// <summary>
        /// Lua changes the event with obj:OnDrawRendererBefore(op, fn): slot 1 is the instance,
        /// slot 2 is "+" to subscribe or "-" to unsubscribe, and slot 3 is the handler function.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnDrawRendererBefore(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The stack size is saved before the conversions below, so the count check works
                // on the original argument count.
                int lua_top = LuaAPI.lua_gettop(L);
                CanvasUtil gen_to_be_invoked = (CanvasUtil)translator.FastGetCSObj(L, 1);
                // The Lua function in slot 3 is turned into a delegate of the event's type. This
                // happens before the count and operator are checked, so a missing handler is
                // reported first.
                CanvasUtil.EventOnDrawRendererBefore gen_delegate = translator.GetDelegate<CanvasUtil.EventOnDrawRendererBefore>(L, 3);
                // A null result means slot 3 could not be turned into the delegate type, such as
                // nil or a non-function; the error names argument 3.
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need CanvasUtil.EventOnDrawRendererBefore!");
                }
				
                // Only the exact three-slot form is accepted; any other count skips to the
                // invalid-arguments error.
                if (lua_top == 3)
                {
                    // The operator is compared as an exact string, so only "+" adds the handler
                    // here.
                    if(LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnDrawRendererBefore += gen_delegate;
                        
                        return 0;
                    }
                    
                    // Only "-" removes a handler; any other operator string falls through to the
                    // error below.
                    if(LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnDrawRendererBefore -= gen_delegate;
                        
                        return 0;
                    }
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached for a wrong count or an operator other than "+" or "-", and raises the Lua
            // error for those cases.
            LuaAPI.luaL_error(L, "invalid arguments to CanvasUtil.OnDrawRendererBefore!");
            return 0;
        }
    }
}
