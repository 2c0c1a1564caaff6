/*
 * Exposes the static helpers of WJNGUITools to Lua through xLua. __Register builds the class table
 * with a constructor callback and one C# callback per exposed function, and registers no instance
 * members. Each callback finds the ObjectTranslator, checks the count and types of the arguments
 * on the Lua stack, converts them to C# values, calls the matching WJNGUITools method, pushes any
 * result and returns how many values Lua receives. Where several argument counts are accepted, the
 * longest form is tried first and omitted trailing arguments get fixed defaults. A C# exception
 * inside a callback is raised back into Lua as an error.
 */
using UnityEngine;
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members. Lua reaches WJNGUITools through the callbacks that __Register
    /// installs, not through instances of this class.
    /// </summary>
    public class WJNGUIToolsWrap
    {
        public WJNGUIToolsWrap() { }
        
        /// <summary>
        /// Installs the Lua-facing class table for WJNGUITools. It has to run before Lua code
        /// touches WJNGUITools, because until then none of the names below exist on the Lua side.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator tied to this pointer is the one that converts Lua values to C#
            // objects and pushes C# objects back. Every callback below looks it up the same way.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(WJNGUITools);
            // The zero counts mean no instance methods, fields, getters or setters are registered.
            // The Begin call and the End call on the next line form a pair with nothing between
            // them.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance is handed over here as the callback Lua runs when it builds a
            // WJNGUITools.
            Utils.BeginClassRegister(type, L, __CreateInstance, 13, 0, 0);
            // The string is the name Lua code calls. Renaming it changes the Lua API, even if the
            // C# method keeps its name.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetActiveUIRoot", _m_GetActiveUIRoot_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetActiveUIRootGameObject", _m_GetActiveUIRootGameObject_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddButton", _m_AddButton_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddSprite", _m_AddSprite_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CloneSprite", _m_CloneSprite_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FadeOutChildren", _m_FadeOutChildren_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FadeInChildren", _m_FadeInChildren_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "TintToChildren", _m_TintToChildren_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetChildrenZOrder", _m_SetChildrenZOrder_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ScrollViewAutoScroll", _m_ScrollViewAutoScroll_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveScrollView", _m_MoveScrollView_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ChangeChildrenUISpriteAtlas", _m_ChangeChildrenUISpriteAtlas_xlua_st_);
            // Closes the class registration opened by BeginClassRegister. Each RegisterFunc call
            // has to come between the two, because Utils.CLS_IDX points at the class table that
            // the Begin call set up.
            Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute lets native Lua code call this static method directly as a C function.
        /// Builds that compile ahead of time need it. Only a call that leaves exactly one value on
        /// the stack produces an instance; any other count falls through to the "invalid arguments"
        /// error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // With exactly one value on the stack the constructor takes no arguments from Lua,
                // so the parameterless WJNGUITools constructor is used.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    WJNGUITools instance = new WJNGUITools();
                    translator.Push(L, instance);
                    // Returning 1 tells Lua that one value, the new instance, was pushed as the
                    // result.
                    return 1;
                }
            } catch(System.Exception e) {
                // luaL_error raises a Lua error carrying the full exception text, so Lua code can
                // catch it with pcall instead of crashing the host.
                return LuaAPI.luaL_error(L, "c# exception:"+ e);
            } 
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools constructor!");
        }
        
        
        /// <summary>
        /// Takes no arguments and does not check the stack, so anything the caller passes is
        /// ignored. It pushes the UIRoot that WJNGUITools.GetActiveUIRoot returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetActiveUIRoot_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    UIRoot result = WJNGUITools.GetActiveUIRoot();
                    // The translator converts the UIRoot into a Lua value. What a null result
                    // becomes on the Lua side is up to the translator.
                    translator.Push(L, result);
                    
                    return 1;
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Works like GetActiveUIRoot but returns a GameObject. Extra Lua arguments are ignored
        /// here as well.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetActiveUIRootGameObject_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    UnityEngine.GameObject result = WJNGUITools.GetActiveUIRootGameObject();
                    translator.Push(L, result);
                    
                    return 1;
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Accepts 3 to 6 arguments: parent, atlas, sprite name, depth, receiver, callback. The
        /// branches are tested from 6 down to 3, and the first whose count and types all match
        /// wins. For example, AddButton(parent, atlas, "btn", 3) has a count of 4, skips the 6 and
        /// 5 branches, and calls AddButton(parent, atlas, "btn", 3, null, null).
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddButton_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // lua_gettop gives the number of arguments on the stack. Every branch below first
                // compares this count exactly, so a wrong count never reaches the type checks of
                // another form.
                int paramCount = LuaAPI.lua_gettop(L);
                
                // The string slots accept nil as well as a string, so Lua can pass nil for the
                // sprite name or callback. Depth has to be a real Lua number; a numeric string
                // such as "3" fails the LUA_TNUMBER check and the call ends in the "invalid
                // arguments" error.
                if(paramCount == 6 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<UIAtlas>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<UnityEngine.MonoBehaviour>(L, 5) && (LuaAPI.lua_isnil(L, 6) || LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UIAtlas atlas = (UIAtlas)translator.GetObject(L, 2, typeof(UIAtlas));
                    // A nil in slot 3 reads back as a null string, since lua_tostring returns no
                    // string for nil.
                    string spriteName = LuaAPI.lua_tostring(L, 3);
                    // xlua_tointeger turns the Lua number into a C# int for the depth.
                    int depth = LuaAPI.xlua_tointeger(L, 4);
                    UnityEngine.MonoBehaviour receiver = (UnityEngine.MonoBehaviour)translator.GetObject(L, 5, typeof(UnityEngine.MonoBehaviour));
                    string callback = LuaAPI.lua_tostring(L, 6);
                    
                    {
                        UnityEngine.GameObject result = WJNGUITools.AddButton(parent, atlas, spriteName, depth, receiver, callback);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
                
                // Five arguments: the callback is left out and passed as null to
                // WJNGUITools.AddButton.
                if(paramCount == 5 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<UIAtlas>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<UnityEngine.MonoBehaviour>(L, 5))
                {
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UIAtlas atlas = (UIAtlas)translator.GetObject(L, 2, typeof(UIAtlas));
                    string spriteName = LuaAPI.lua_tostring(L, 3);
                    int depth = LuaAPI.xlua_tointeger(L, 4);
                    UnityEngine.MonoBehaviour receiver = (UnityEngine.MonoBehaviour)translator.GetObject(L, 5, typeof(UnityEngine.MonoBehaviour));
                    
                    {
                        UnityEngine.GameObject result = WJNGUITools.AddButton(parent, atlas, spriteName, depth, receiver, null);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
                
                // Four arguments: both the receiver and the callback are passed as null.
                if(paramCount == 4 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<UIAtlas>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UIAtlas atlas = (UIAtlas)translator.GetObject(L, 2, typeof(UIAtlas));
                    string spriteName = LuaAPI.lua_tostring(L, 3);
                    int depth = LuaAPI.xlua_tointeger(L, 4);
                    
                    {
                        UnityEngine.GameObject result = WJNGUITools.AddButton(parent, atlas, spriteName, depth, null, null);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
                
                // Three arguments: the depth defaults to 0, and the receiver and callback to null.
                if(paramCount == 3 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<UIAtlas>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UIAtlas atlas = (UIAtlas)translator.GetObject(L, 2, typeof(UIAtlas));
                    string spriteName = LuaAPI.lua_tostring(L, 3);
                    
                    {
                        UnityEngine.GameObject result = WJNGUITools.AddButton(parent, atlas, spriteName, 0, null, null);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when no branch matched, for example with 2 or 7 arguments, or a
            // non-number in the depth slot.
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools.AddButton!");
        }
        
        /// <summary>
        /// Two forms: (parent, atlas, spriteName, depth) or (parent, atlas, spriteName), where the
        /// depth defaults to 0. The UISprite that WJNGUITools.AddSprite returns is pushed as the
        /// one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddSprite_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int paramCount = LuaAPI.lua_gettop(L);
                
                // As in AddButton, slot 3 may be nil or a string, and slot 4 has to be a Lua
                // number, not a numeric string.
                if(paramCount == 4 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<UIAtlas>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UIAtlas atlas = (UIAtlas)translator.GetObject(L, 2, typeof(UIAtlas));
                    string spriteName = LuaAPI.lua_tostring(L, 3);
                    int depth = LuaAPI.xlua_tointeger(L, 4);
                    
                    {
                        UISprite result = WJNGUITools.AddSprite(parent, atlas, spriteName, depth);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
                
                // Without the depth argument, 0 is passed. So AddSprite(p, a, "x") and
                // AddSprite(p, a, "x", 0) reach the same C# call.
                if(paramCount == 3 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<UIAtlas>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UIAtlas atlas = (UIAtlas)translator.GetObject(L, 2, typeof(UIAtlas));
                    string spriteName = LuaAPI.lua_tostring(L, 3);
                    
                    {
                        UISprite result = WJNGUITools.AddSprite(parent, atlas, spriteName, 0);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools.AddSprite!");
        }
        
        /// <summary>
        /// Takes (source, parent, depth) or (source, parent), where the depth defaults to 0. Slot 1
        /// has to be assignable to UISprite and slot 2 to GameObject, or the call ends in the
        /// "invalid arguments" error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CloneSprite_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int paramCount = LuaAPI.lua_gettop(L);
                
                // The check order differs from the other callbacks, but it is the same test: slot
                // 3 has to be a Lua number.
                if(paramCount == 3 && translator.Assignable<UISprite>(L, 1) && translator.Assignable<UnityEngine.GameObject>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    UISprite source = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    int depth = LuaAPI.xlua_tointeger(L, 3);
                    
                    {
                        UISprite result = WJNGUITools.CloneSprite(source, parent, depth);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
                
                if(paramCount == 2 && translator.Assignable<UISprite>(L, 1) && translator.Assignable<UnityEngine.GameObject>(L, 2))
                {
                    UISprite source = (UISprite)translator.GetObject(L, 1, typeof(UISprite));
                    UnityEngine.GameObject parent = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    {
                        // A two-argument call clones with depth 0, the same as passing 0
                        // explicitly.
                        UISprite result = WJNGUITools.CloneSprite(source, parent, 0);
                        translator.Push(L, result);
                        
                        return 1;
                    }
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools.CloneSprite!");
        }
        
        /// <summary>
        /// Takes (root, duration, ignoreTimeScale, includeSelf). The two booleans can be dropped
        /// from the right, and each dropped one defaults to true. Returns 0 because nothing is
        /// pushed back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FadeOutChildren_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int paramCount = LuaAPI.lua_gettop(L);
                
                // Slots 3 and 4 have to be real Lua booleans. nil fails LUA_TBOOLEAN, so
                // FadeOutChildren(root, 1, nil, nil) matches no branch and raises the "invalid
                // arguments" error.
                if(paramCount == 4 && translator.Assignable<UnityEngine.GameObject>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // lua_tonumber yields a double, which is narrowed to float for the duration.
                    float duration = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ignoreTimeScale = LuaAPI.lua_toboolean(L, 3);
                    bool includeSelf = LuaAPI.lua_toboolean(L, 4);
                    
                    {
                        WJNGUITools.FadeOutChildren(root, duration, ignoreTimeScale, includeSelf);
                        return 0;
                    }
                }
                
                // Three arguments: includeSelf defaults to true.
                if(paramCount == 3 && translator.Assignable<UnityEngine.GameObject>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float duration = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ignoreTimeScale = LuaAPI.lua_toboolean(L, 3);
                    
                    {
                        WJNGUITools.FadeOutChildren(root, duration, ignoreTimeScale, true);
                        return 0;
                    }
                }
                
                // Two arguments: both flags default to true. For example, FadeOutChildren(root,
                // 0.5) calls FadeOutChildren(root, 0.5f, true, true).
                if(paramCount == 2 && translator.Assignable<UnityEngine.GameObject>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float duration = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    {
                        WJNGUITools.FadeOutChildren(root, duration, true, true);
                        return 0;
                    }
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools.FadeOutChildren!");
        }
        
        /// <summary>
        /// Same argument forms and defaults as FadeOutChildren: a missing ignoreTimeScale or
        /// includeSelf becomes true. It dispatches to WJNGUITools.FadeInChildren.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_FadeInChildren_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int paramCount = LuaAPI.lua_gettop(L);
                
                // As in FadeOutChildren, the flags have to be actual Lua booleans. nil does not
                // count as false here.
                if(paramCount == 4 && translator.Assignable<UnityEngine.GameObject>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float duration = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ignoreTimeScale = LuaAPI.lua_toboolean(L, 3);
                    bool includeSelf = LuaAPI.lua_toboolean(L, 4);
                    
                    {
                        WJNGUITools.FadeInChildren(root, duration, ignoreTimeScale, includeSelf);
                        return 0;
                    }
                }
                
                if(paramCount == 3 && translator.Assignable<UnityEngine.GameObject>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float duration = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ignoreTimeScale = LuaAPI.lua_toboolean(L, 3);
                    
                    {
                        WJNGUITools.FadeInChildren(root, duration, ignoreTimeScale, true);
                        return 0;
                    }
                }
                
                if(paramCount == 2 && translator.Assignable<UnityEngine.GameObject>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float duration = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    {
                        // With only root and duration, both flags are true. For example,
                        // FadeInChildren(go, 2) calls FadeInChildren(go, 2f, true, true).
                        WJNGUITools.FadeInChildren(root, duration, true, true);
                        return 0;
                    }
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools.FadeInChildren!");
        }
        
        /// <summary>
        /// Expects (root, color, duration) but checks neither the count nor the types. Each slot is
        /// converted directly, and arguments past the third are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_TintToChildren_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // translator.Get fills a UnityEngine.Color from slot 2, so the Lua side has to
                    // pass a value the translator can convert to Color.
                    UnityEngine.Color color;translator.Get(L, 2, out color);
                    // lua_tonumber returns 0 for a missing or non-numeric value, so leaving out
                    // the duration passes 0f.
                    float duration = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    WJNGUITools.TintToChildren(root, color, duration);
                    return 0;
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Expects (root, zOrder) with no count or type check, and forwards both values straight to
        /// WJNGUITools.SetChildrenZOrder.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetChildrenZOrder_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // The z-order comes from slot 2 through xlua_tointeger as a C# int.
                    int zOrder = LuaAPI.xlua_tointeger(L, 2);
                    
                    WJNGUITools.SetChildrenZOrder(root, zOrder);
                    return 0;
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        /// <summary>
        /// Takes (scrollView, speed, delay). The speed defaults to 5 and the delay to 0 when they
        /// are left out. For example, ScrollViewAutoScroll(sv) calls ScrollViewAutoScroll(sv, 5f,
        /// 0f), and ScrollViewAutoScroll(sv, 2) calls it with (sv, 2f, 0f).
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ScrollViewAutoScroll_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int paramCount = LuaAPI.lua_gettop(L);
                
                // Both numeric slots have to be Lua numbers. A string or nil in slot 2 or 3 stops
                // this branch from matching, and the lower branches compare the count exactly, so
                // such a call ends in the "invalid arguments" error.
                if(paramCount == 3 && translator.Assignable<UIScrollView>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    UIScrollView scrollView = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    float speed = (float)LuaAPI.lua_tonumber(L, 2);
                    float delay = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    WJNGUITools.ScrollViewAutoScroll(scrollView, speed, delay);
                    return 0;
                }
                
                if(paramCount == 2 && translator.Assignable<UIScrollView>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    UIScrollView scrollView = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    float speed = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    // Two arguments: the delay defaults to 0f.
                    WJNGUITools.ScrollViewAutoScroll(scrollView, speed, 0f);
                    return 0;
                }
                
                if(paramCount == 1 && translator.Assignable<UIScrollView>(L, 1))
                {
                    UIScrollView scrollView = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    
                    // One argument: the default speed 5f and delay 0f are fixed here, so changing
                    // them changes what Lua callers get when they omit both.
                    WJNGUITools.ScrollViewAutoScroll(scrollView, 5f, 0f);
                    return 0;
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools.ScrollViewAutoScroll!");
        }
        
        /// <summary>
        /// Takes (scrollView, position, speed). The position defaults to 1 and the speed to 5 when
        /// they are left out. For example, MoveScrollView(sv, 0) calls MoveScrollView(sv, 0f, 5f),
        /// and MoveScrollView(sv) calls it with (sv, 1f, 5f).
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_MoveScrollView_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int paramCount = LuaAPI.lua_gettop(L);
                
                // Slot 2 is the position and slot 3 the speed. Both have to be Lua numbers, and
                // both are narrowed from double to float.
                if(paramCount == 3 && translator.Assignable<UIScrollView>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    UIScrollView scrollView = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    float position = (float)LuaAPI.lua_tonumber(L, 2);
                    float speed = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    WJNGUITools.MoveScrollView(scrollView, position, speed);
                    return 0;
                }
                
                if(paramCount == 2 && translator.Assignable<UIScrollView>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    UIScrollView scrollView = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    float position = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    // Two arguments: the speed defaults to 5f.
                    WJNGUITools.MoveScrollView(scrollView, position, 5f);
                    return 0;
                }
                
                if(paramCount == 1 && translator.Assignable<UIScrollView>(L, 1))
                {
                    UIScrollView scrollView = (UIScrollView)translator.GetObject(L, 1, typeof(UIScrollView));
                    
                    // One argument: the position 1f and speed 5f are fixed defaults that apply to
                    // every Lua call passing only the scroll view.
                    WJNGUITools.MoveScrollView(scrollView, 1f, 5f);
                    return 0;
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJNGUITools.MoveScrollView!");
        }
        
        /// <summary>
        /// Expects (root, atlas) with no count or type check. Both slots are converted through the
        /// translator and handed to WJNGUITools.ChangeChildrenUISpriteAtlas, and nothing is
        /// returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ChangeChildrenUISpriteAtlas_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    UnityEngine.GameObject root = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // The atlas comes from slot 2 through the translator and is cast to UIAtlas.
                    UIAtlas atlas = (UIAtlas)translator.GetObject(L, 2, typeof(UIAtlas));
                    
                    WJNGUITools.ChangeChildrenUISpriteAtlas(root, atlas);
                    return 0;
                }
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
    }
}
