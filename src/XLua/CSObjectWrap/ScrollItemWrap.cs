/*
 * Exposes ScrollItem to Lua through xLua. __Register fills the instance method, getter and setter
 * tables and the class table with the static callbacks below, and each callback then runs when Lua
 * touches that name. Every instance callback finds the ObjectTranslator for the calling Lua state,
 * takes the ScrollItem from stack slot 1, converts the remaining slots, calls the matching C#
 * member and pushes any result back. Overloads are told apart by argument count and Lua type,
 * tried from the most arguments to the fewest. Events are reached as methods that take an operator
 * string and a function, and any C# exception becomes a Lua error carrying its full text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own: every member is a static callback keyed to the ScrollItem type,
    /// so the translator and the target object are looked up again on each call from Lua.
    /// </summary>
    public class ScrollItemWrap
    {
        /// <summary>
        /// Must run before Lua code touches ScrollItem, because the tables built here are what map
        /// Lua names to the callbacks. Instance tables are built between BeginObjectRegister and
        /// EndObjectRegister, and the class table between BeginClassRegister and EndClassRegister.
        /// Each RegisterFunc writes into whichever table is open, so every registration must stay
        /// inside its pair.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
			// The translator found for this Lua state is handed to the register helpers, so
			// objects pushed here share the mapping that later callbacks find again for the same
			// L.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ScrollItem);
			// The counts 24, 42 and 37 equal the method, getter and setter registrations that
			// follow, and the 0 matches the absence of metamethods. A registration added or
			// removed below needs the matching count changed here.
			Utils.BeginObjectRegister(type, L, translator, 0, 24, 42, 37, -1);
			
			// Instance methods go under METHOD_IDX, so Lua calls them with colon syntax. For
			// example, item:CloneIcon(true) puts the item in slot 1 and true in slot 2, which is
			// the layout every _m_ callback reads.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CloneIcon", _m_CloneIcon);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateUIWidget", _m_CreateUIWidget);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InstantiateUIWidget", _m_InstantiateUIWidget);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveDragItemToBoxRoot", _m_MoveDragItemToBoxRoot);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayDragOutEffect", _m_PlayDragOutEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayClickedEffect", _m_PlayClickedEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayUtilItemEffect", _m_PlayUtilItemEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayUtilFrameEffect", _m_PlayUtilFrameEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFrameColor", _m_SetFrameColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RestoreFrame", _m_RestoreFrame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RestoreSaveParentFrame", _m_RestoreSaveParentFrame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InVisibleRange", _m_InVisibleRange);
			// Events sit in the method table rather than having getters. Lua adds a handler with
			// item:OnTouchBegin("+", fn) and removes it with item:OnTouchBegin("-", fn).
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTouchBegin", _e_OnTouchBegin);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTouchEnd", _e_OnTouchEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDragOut", _e_OnDragOut);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnClick", _e_OnClick);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMoving", _e_OnMoving);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMoveEnd", _e_OnMoveEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReturnBack", _e_OnReturnBack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGet", _e_OnGet);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLuaIsGoldCost", _e_OnLuaIsGoldCost);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLuaGoldCost", _e_OnLuaGoldCost);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLuaGoldCanCost", _e_OnLuaGoldCanCost);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLuaIapLocked", _e_OnLuaIapLocked);
			
            // Getters run on reads such as item.CurState. Five names here have no setter below:
            // GetFreeKey, ItemIsMoved and the three Lua-prefixed file names. Lua can read those
            // but no assignment path is registered for them.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurState", _g_get_CurState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GetFreeKey", _g_get_GetFreeKey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ItemIsMoved", _g_get_ItemIsMoved);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MainTextureFile", _g_get_MainTextureFile);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MainAtlasFile", _g_get_MainAtlasFile);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MainSpriteFile", _g_get_MainSpriteFile);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaMainTextureFile", _g_get_LuaMainTextureFile);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaMainAtlasFile", _g_get_LuaMainAtlasFile);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaMainSpriteFile", _g_get_LuaMainSpriteFile);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AlwaysClone", _g_get_AlwaysClone);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AfterOnMoveEndDoNothing", _g_get_AfterOnMoveEndDoNothing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsSprite", _g_get_IsSprite);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DragOutEffect", _g_get_DragOutEffect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ClickedEndEffect", _g_get_ClickedEndEffect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnDragDeltaScale", _g_get_OnDragDeltaScale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoMoveDragItem2BoxRoot", _g_get_AutoMoveDragItem2BoxRoot);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Template", _g_get_Template);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ResourceFilePath", _g_get_ResourceFilePath);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TextureSuffix", _g_get_TextureSuffix);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIcon", _g_get_mIcon);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSprite", _g_get_mSprite);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFrame", _g_get_mFrame);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mNumLab", _g_get_mNumLab);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mLimit", _g_get_mLimit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFristTouchColor", _g_get_mFristTouchColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mUseFrameTouchColor", _g_get_mUseFrameTouchColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFrameOldColor", _g_get_mFrameOldColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFrameTouchColor", _g_get_mFrameTouchColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSideTop", _g_get_mSideTop);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSideBottom", _g_get_mSideBottom);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSideLeft", _g_get_mSideLeft);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSideRight", _g_get_mSideRight);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mVisibleLB", _g_get_mVisibleLB);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mVisibleRT", _g_get_mVisibleRT);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mMovement", _g_get_mMovement);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isLockState", _g_get_isLockState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "moveMinDistance", _g_get_moveMinDistance);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "index", _g_get_index);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "parentIndex", _g_get_parentIndex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "key", _g_get_key);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "getfreekey", _g_get_getfreekey);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "canMultipleChoice", _g_get_canMultipleChoice);
            
			// Setters run on assignments such as item.index = 3, with the item in slot 1 and the
			// new value in slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurState", _s_set_CurState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MainTextureFile", _s_set_MainTextureFile);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MainAtlasFile", _s_set_MainAtlasFile);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MainSpriteFile", _s_set_MainSpriteFile);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AlwaysClone", _s_set_AlwaysClone);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AfterOnMoveEndDoNothing", _s_set_AfterOnMoveEndDoNothing);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsSprite", _s_set_IsSprite);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DragOutEffect", _s_set_DragOutEffect);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ClickedEndEffect", _s_set_ClickedEndEffect);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnDragDeltaScale", _s_set_OnDragDeltaScale);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutoMoveDragItem2BoxRoot", _s_set_AutoMoveDragItem2BoxRoot);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Template", _s_set_Template);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ResourceFilePath", _s_set_ResourceFilePath);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TextureSuffix", _s_set_TextureSuffix);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIcon", _s_set_mIcon);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSprite", _s_set_mSprite);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFrame", _s_set_mFrame);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mNumLab", _s_set_mNumLab);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mLimit", _s_set_mLimit);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFristTouchColor", _s_set_mFristTouchColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mUseFrameTouchColor", _s_set_mUseFrameTouchColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFrameOldColor", _s_set_mFrameOldColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFrameTouchColor", _s_set_mFrameTouchColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSideTop", _s_set_mSideTop);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSideBottom", _s_set_mSideBottom);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSideLeft", _s_set_mSideLeft);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSideRight", _s_set_mSideRight);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mVisibleLB", _s_set_mVisibleLB);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mVisibleRT", _s_set_mVisibleRT);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mMovement", _s_set_mMovement);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isLockState", _s_set_isLockState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "moveMinDistance", _s_set_moveMinDistance);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "index", _s_set_index);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "parentIndex", _s_set_parentIndex);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "key", _s_set_key);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "getfreekey", _s_set_getfreekey);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "canMultipleChoice", _s_set_canMultipleChoice);
			
			// Closes instance registration. It has to follow every METHOD_IDX, GETTER_IDX and
			// SETTER_IDX call above, because those write into the tables opened by
			// BeginObjectRegister.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);
		    // __CreateInstance becomes the constructor Lua reaches by calling the class table. The
		    // 1 and 0 match the single class getter and the absence of class setters registered
		    // below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 1, 0);
			// Generate is static, so it lives on the class table and is called as
			// ScrollItem.Generate(...) with no instance occupying slot 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Generate", _m_Generate_xlua_st_);
            // Stores the value ScrollItem.sTouchEffectTime has at the moment __Register runs.
            // DragItemName, by contrast, goes through a getter that reads its static again on
            // every access.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "sTouchEffectTime", ScrollItem.sTouchEffectTime);
            
			// DragItemName is read-only from Lua: it has a class getter and, matching the 0 passed
			// to BeginClassRegister, no class setter.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "DragItemName", _g_get_DragItemName);
            
			// Must come last, after every CLS_IDX and CLS_GETTER_IDX registration, since it
			// finishes the class table those calls fill.
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute marks each callback for native invocation under ahead-of-time compilation,
        /// where Lua reaches these static methods through function pointers. This constructor
        /// accepts only the bare call ScrollItem(), whose single stack value is the called class
        /// table.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // ScrollItem() gives gettop 1 and builds an instance. ScrollItem(5) gives gettop
                // 2, skips this branch and ends in the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    ScrollItem __cl_gen_ret = new ScrollItem();
                    // Push hands the new object to Lua through the translator and leaves one value
                    // on the stack. The returned 1 is the count of results Lua takes from the top.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // Concatenation calls the exception's ToString, so the Lua error text carries the
                // exception type, message and stack trace after the prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached only when no branch matched. luaL_error raises the error in Lua and does not
            // return normally, so this return only satisfies the C# signature.
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollItem constructor!");
            
        }
        
		
        
		
        
        /// <summary>
        /// Reads six positional arguments in slots 1 to 6, with no count or type check beforehand:
        /// name, path, a Transform parent, a drag string, a Vector3 position and a Vector2 clone
        /// size. For example, ScrollItem.Generate(n, p, t, d, v3, v2) maps n to slot 1 and v2 to
        /// slot 6. The resulting ScrollItem is pushed as the single return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Generate_xlua_st_(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                {
                    // Slots start at 1 here, not 2, because a static call has no instance in front
                    // of its arguments.
                    System.String _name = LuaAPI.lua_tostring(L, 1);
                    System.String _path = LuaAPI.lua_tostring(L, 2);
                    // GetObject converts slot 3, and the cast enforces the type. A non-null result
                    // that is not a Transform makes the cast throw, and the catch reports that to
                    // Lua as an error.
                    UnityEngine.Transform _parent = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                    System.String _drag = LuaAPI.lua_tostring(L, 4);
                    // Vector3 and Vector2 are structs, so they are filled through translator.Get
                    // out-parameters instead of GetObject and a cast.
                    UnityEngine.Vector3 _pos;translator.Get(L, 5, out _pos);
                    UnityEngine.Vector2 _cloneSize;translator.Get(L, 6, out _cloneSize);
                    
                        // Arguments are passed to ScrollItem.Generate in the same order they were
                        // read, so swapping two slots in Lua swaps them in the call.
                        ScrollItem __cl_gen_ret = ScrollItem.Generate( _name, _path, _parent, _drag, _pos, _cloneSize );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Offers two overloads. With a Lua boolean in slot 2 it calls CloneIcon(bool); with only
        /// the item it calls CloneIcon(). For example, item:CloneIcon(false) takes the first
        /// branch. item:CloneIcon(nil) gives gettop 2, but slot 2 is nil rather than a boolean, so
        /// neither branch matches and the invalid-arguments error is raised.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CloneIcon(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the C# object behind the userdata in slot 1. The cast to
                // ScrollItem throws if that object is some other type, and the catch turns the
                // exception into a Lua error.
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
			    // The count includes the item itself, so 2 means one real argument and 1 means
			    // none.
			    int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Tested before the one-argument branch. The boolean check is strict, so 1 or
                // "true" in slot 2 do not select this overload.
                if(__gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    System.Boolean _clone = LuaAPI.lua_toboolean(L, 2);
                    
                        // The UITexture result goes back through translator.Push, the general path
                        // for component references.
                        UITexture __cl_gen_ret = __cl_gen_to_be_invoked.CloneIcon( _clone );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                // Exactly one stack value, the item, is required here; any extra argument that
                // failed the boolean test above lands in the error path rather than here.
                if(__gen_param_count == 1)
                
                {
                    
                        UITexture __cl_gen_ret = __cl_gen_to_be_invoked.CloneIcon(  );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.CloneIcon!");
        }
        
        /// <summary>
        /// Resolves two overloads by count: three stack values (item, prefab, type string) or two
        /// (item, prefab). Slot 2 must be assignable to GameObject in both forms. In the longer
        /// form slot 3 may be nil or a string, so item:CreateUIWidget(go, nil) still takes the
        /// three-value branch and does not fall back to the two-value one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreateUIWidget(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
			    int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Conditions are checked left to right: count, then the Lua type of slot 3, then
                // GameObject assignability of slot 2. All three must hold before any conversion
                // runs.
                if(__gen_param_count == 3&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.GameObject>(L, 2))
                {
                    UnityEngine.GameObject _prefab = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    System.String _type = LuaAPI.lua_tostring(L, 3);
                    
                        UnityEngine.GameObject __cl_gen_ret = __cl_gen_to_be_invoked.CreateUIWidget( _prefab, _type );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                // Reached for item:CreateUIWidget(go). A number or table in slot 2 fails
                // Assignable and falls through to the error.
                if(__gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 2))
                {
                    UnityEngine.GameObject _prefab = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.GameObject __cl_gen_ret = __cl_gen_to_be_invoked.CreateUIWidget( _prefab );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.CreateUIWidget!");
        }
        
        /// <summary>
        /// Offers four overloads, tried from six stack values down to three: item, template,
        /// parent, then an optional type string, alpha flag and clone-background flag. Slots 2 and
        /// 3 must both be assignable to GameObject in every branch. For item:InstantiateUIWidget(a,
        /// b, "x", true), gettop is 5, the six-value test fails on count, and the five-value branch
        /// calls InstantiateUIWidget(a, b, "x", true).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InstantiateUIWidget(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
			    int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 5 and 6 must be real Lua booleans. Passing 1 for a flag makes every branch
                // fail on count or type, and the call ends in the invalid-arguments error.
                if(__gen_param_count == 6&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)&& (LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.GameObject>(L, 3))
                {
                    // Conversions happen only after every test in the condition has passed, so a
                    // failed match never converts or calls anything.
                    UnityEngine.GameObject _tpl = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                    System.String _type = LuaAPI.lua_tostring(L, 4);
                    System.Boolean _alpha = LuaAPI.lua_toboolean(L, 5);
                    System.Boolean _isCloneBG = LuaAPI.lua_toboolean(L, 6);
                    
                        UnityEngine.GameObject __cl_gen_ret = __cl_gen_to_be_invoked.InstantiateUIWidget( _tpl, _parent, _type, _alpha, _isCloneBG );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                // Same checks as the six-value form minus the clone-background flag. Slot 5 is the
                // alpha flag and must be a boolean.
                if(__gen_param_count == 5&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.GameObject>(L, 3))
                {
                    UnityEngine.GameObject _tpl = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                    System.String _type = LuaAPI.lua_tostring(L, 4);
                    System.Boolean _alpha = LuaAPI.lua_toboolean(L, 5);
                    
                        UnityEngine.GameObject __cl_gen_ret = __cl_gen_to_be_invoked.InstantiateUIWidget( _tpl, _parent, _type, _alpha );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                // Slot 4 may be nil here too, so a trailing nil type string still selects this
                // four-value form instead of the three-value one.
                if(__gen_param_count == 4&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.GameObject>(L, 3))
                {
                    UnityEngine.GameObject _tpl = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                    System.String _type = LuaAPI.lua_tostring(L, 4);
                    
                        UnityEngine.GameObject __cl_gen_ret = __cl_gen_to_be_invoked.InstantiateUIWidget( _tpl, _parent, _type );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                // The shortest form needs only the two GameObjects. Because the count must be
                // exactly 3, any extra argument that failed the longer forms never reaches it.
                if(__gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.GameObject>(L, 3))
                {
                    UnityEngine.GameObject _tpl = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                    
                        UnityEngine.GameObject __cl_gen_ret = __cl_gen_to_be_invoked.InstantiateUIWidget( _tpl, _parent );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Any count or type mismatch across all four branches ends here, before
            // InstantiateUIWidget is called.
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.InstantiateUIWidget!");
        }
        
        /// <summary>
        /// Reads no parameter count, so any Lua arguments after the item are ignored rather than
        /// rejected. It returns 0 because nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveDragItemToBoxRoot(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
            
                
                
                    
                    __cl_gen_to_be_invoked.MoveDragItemToBoxRoot(  );
                    
                    
                    
                    return 0;
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        /// <summary>
        /// Same shape as MoveDragItemToBoxRoot: only slot 1 is read, later arguments are ignored,
        /// and no value returns to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayDragOutEffect(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
            
                
                
                    
                    __cl_gen_to_be_invoked.PlayDragOutEffect(  );
                    
                    
                    
                    return 0;
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        /// <summary>
        /// Only the item in slot 1 is used. An exception thrown inside PlayClickedEffect reaches
        /// Lua as an error with the c# exception prefix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayClickedEffect(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
            
                
                
                    
                    __cl_gen_to_be_invoked.PlayClickedEffect(  );
                    
                    
                    
                    return 0;
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        /// <summary>
        /// Returns zero results, so a Lua caller that writes local r = item:PlayUtilItemEffect()
        /// gets nil in r.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayUtilItemEffect(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
            
                
                
                    
                    __cl_gen_to_be_invoked.PlayUtilItemEffect(  );
                    
                    
                    
                    return 0;
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        /// <summary>
        /// Like PlayUtilItemEffect but calls PlayUtilFrameEffect. No argument after the item is
        /// checked or passed on.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayUtilFrameEffect(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
            
                
                
                    
                    __cl_gen_to_be_invoked.PlayUtilFrameEffect(  );
                    
                    
                    
                    return 0;
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        /// <summary>
        /// Has two forms. item:SetFrameColor(false) passes the Lua boolean from slot 2 through,
        /// while item:SetFrameColor() uses the branch with a fixed argument further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetFrameColor(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
			    int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // A non-boolean second argument, such as 0, matches neither branch and raises the
                // invalid-arguments error.
                if(__gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    System.Boolean _isDrag = LuaAPI.lua_toboolean(L, 2);
                    
                    __cl_gen_to_be_invoked.SetFrameColor( _isDrag );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 1)
                
                {
                    
                    // This literal true is what every Lua call that omits the flag passes.
                    // Changing it here changes all of those calls at once, whatever the C# side
                    // declares.
                    __cl_gen_to_be_invoked.SetFrameColor( true );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.SetFrameColor!");
        }
        
        /// <summary>
        /// Takes only the item. Extra arguments are ignored, and no values are returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RestoreFrame(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
            
                
                
                    
                    __cl_gen_to_be_invoked.RestoreFrame(  );
                    
                    
                    
                    return 0;
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        /// <summary>
        /// Offers two overloads. With a second value assignable to ScrollItem it calls
        /// RestoreSaveParentFrame(parent); with only the item it calls the parameterless form. A
        /// second argument of another type, such as a string, fails both tests and raises the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RestoreSaveParentFrame(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
			    int __gen_param_count = LuaAPI.lua_gettop(L);
            
                if(__gen_param_count == 2&& translator.Assignable<ScrollItem>(L, 2))
                {
                    // The checked value in slot 2 is converted with GetObject and cast to
                    // ScrollItem before being passed as the parent.
                    ScrollItem _parent = (ScrollItem)translator.GetObject(L, 2, typeof(ScrollItem));
                    
                    __cl_gen_to_be_invoked.RestoreSaveParentFrame( _parent );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 1)
                
                {
                    
                    __cl_gen_to_be_invoked.RestoreSaveParentFrame(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.RestoreSaveParentFrame!");
        }
        
        /// <summary>
        /// Calls InVisibleRange on the item and pushes the result as a Lua boolean. Returning 1
        /// gives Lua exactly that one value; arguments after the item are not read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InVisibleRange(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
            
            
                
                
                    
                    {
                        System.Boolean __cl_gen_ret = __cl_gen_to_be_invoked.InVisibleRange(  );
                        // lua_pushboolean always pushes true or false, so the Lua caller never
                        // receives nil from this call.
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    }
                    
                    
                    
                    return 1;
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        

        
        /// <summary>
        /// Class getter that reads the static ScrollItem.DragItemName on every access and pushes it
        /// as a string. No instance is taken from the stack, so Lua reads it as
        /// ScrollItem.DragItemName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DragItemName(System.IntPtr L)
        {
            try {
                
                    LuaAPI.lua_pushstring(L, ScrollItem.DragItemName);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes CurState through translator.Push, the general path used here for enum,
        /// struct-like and object members. The matching setter converts back with translator.Get
        /// into ScrollItem.State.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CurState(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Every instance getter takes the owner from slot 1. A cast failure there is
                // caught and reported like any other C# exception.
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.CurState);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Read-only from Lua: pushes the GetFreeKey string, and no setter is registered. The
        /// lower-case getfreekey member has its own getter and setter further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_GetFreeKey(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.GetFreeKey);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Read-only boolean: pushed with lua_pushboolean, with no setter registered for
        /// ItemIsMoved.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ItemIsMoved(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.ItemIsMoved);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Strings are pushed with lua_pushstring. MainTextureFile has a setter, unlike
        /// LuaMainTextureFile, which is read-only.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_MainTextureFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.MainTextureFile);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Readable and writable. Paired with _s_set_MainAtlasFile, which stores lua_tostring of
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_MainAtlasFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.MainAtlasFile);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes MainSpriteFile as a Lua string; writes go through _s_set_MainSpriteFile.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_MainSpriteFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.MainSpriteFile);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter only. LuaMainTextureFile is a member separate from MainTextureFile, and this
        /// class registers no setter for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_LuaMainTextureFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.LuaMainTextureFile);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter only, like LuaMainTextureFile. Assigning MainAtlasFile from Lua writes a
        /// different member, and nothing in these callbacks links the two.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_LuaMainAtlasFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.LuaMainAtlasFile);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The third read-only Lua-prefixed string getter. It is pushed on each read, so Lua sees
        /// the C# value as it stands at that moment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_LuaMainSpriteFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.LuaMainSpriteFile);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes AlwaysClone as a Lua boolean. The setter converts back using lua_toboolean's
        /// truthiness rules.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_AlwaysClone(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.AlwaysClone);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Lua receives true or false, never nil, because lua_pushboolean always pushes a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_AfterOnMoveEndDoNothing(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.AfterOnMoveEndDoNothing);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Boolean getter paired with _s_set_IsSprite.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_IsSprite(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.IsSprite);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the ScrollItem.TouchEffect value via translator.Push. The setter reads it back
        /// with translator.Get into the same type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DragOutEffect(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.DragOutEffect);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Uses the same TouchEffect type and conversion path as DragOutEffect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ClickedEndEffect(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.ClickedEndEffect);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Vector2 has a dedicated PushUnityEngineVector2 on the translator, used here in place of
        /// the general Push for this struct.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_OnDragDeltaScale(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.PushUnityEngineVector2(L, __cl_gen_to_be_invoked.OnDragDeltaScale);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Boolean getter paired with _s_set_AutoMoveDragItem2BoxRoot.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_AutoMoveDragItem2BoxRoot(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.AutoMoveDragItem2BoxRoot);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the ScrollItemTemplateData object through translator.Push. The setter takes it
        /// back with GetObject and a cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Template(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.Template);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getter; written back through _s_set_ResourceFilePath.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ResourceFilePath(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.ResourceFilePath);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getter paired with _s_set_TextureSuffix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_TextureSuffix(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.TextureSuffix);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the UITexture reference held in mIcon via translator.Push; _s_set_mIcon assigns
        /// the same member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mIcon(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mIcon);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// UISprite reference getter, following the same path as mIcon.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mSprite(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mSprite);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the UIWidget held in mFrame. mLimit has the same type but is a separate member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mFrame(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mFrame);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the UILabel reference held in mNumLab.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mNumLab(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mNumLab);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The second UIWidget getter, independent of mFrame.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mLimit(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mLimit);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Despite the name, this is a bool. It is pushed with lua_pushboolean, unlike
        /// mFrameOldColor and mFrameTouchColor, which are Colors.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mFristTouchColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.mFristTouchColor);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Boolean getter paired with _s_set_mUseFrameTouchColor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mUseFrameTouchColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.mUseFrameTouchColor);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Color is pushed with the dedicated PushUnityEngineColor. The setter fills a
        /// UnityEngine.Color through translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mFrameOldColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.PushUnityEngineColor(L, __cl_gen_to_be_invoked.mFrameOldColor);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Follows the same Color path as mFrameOldColor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mFrameTouchColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.PushUnityEngineColor(L, __cl_gen_to_be_invoked.mFrameTouchColor);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The four mSide members plus mVisibleLB and mVisibleRT are GameObject references pushed
        /// through translator.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mSideTop(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mSideTop);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// GameObject getter, following the same path as mSideTop.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mSideBottom(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mSideBottom);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// GameObject getter for mSideLeft.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mSideLeft(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mSideLeft);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// GameObject getter for mSideRight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mSideRight(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mSideRight);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// GameObject getter. Its setter casts slot 2 to GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mVisibleLB(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mVisibleLB);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// GameObject getter paired with _s_set_mVisibleRT.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mVisibleRT(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mVisibleRT);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the UIScrollView.Movement value through translator.Push. The setter reads it with
        /// translator.Get into that type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mMovement(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cl_gen_to_be_invoked.mMovement);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Boolean getter paired with _s_set_isLockState.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_isLockState(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.isLockState);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The float is widened to a Lua number by lua_pushnumber. The setter narrows it back with
        /// a cast to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_moveMinDistance(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushnumber(L, __cl_gen_to_be_invoked.moveMinDistance);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed with xlua_pushinteger, so Lua receives an integer value for index.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_index(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, __cl_gen_to_be_invoked.index);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Uses the same integer path as index.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_parentIndex(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, __cl_gen_to_be_invoked.parentIndex);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getter for key, paired with _s_set_key.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_key(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.key);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Lower-case getfreekey is its own string member with both a getter and a setter, distinct
        /// from the read-only GetFreeKey.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_getfreekey(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushstring(L, __cl_gen_to_be_invoked.getfreekey);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Boolean getter paired with _s_set_canMultipleChoice.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_canMultipleChoice(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cl_gen_to_be_invoked.canMultipleChoice);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        
        
        /// <summary>
        /// Converts slot 2 into a ScrollItem.State local first, then assigns it. Nothing is pushed,
        /// so the callback returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_CurState(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                // Conversion happens into a local before the assignment, so the member is written
                // only after translator.Get has finished.
                ScrollItem.State __cl_gen_value;translator.Get(L, 2, out __cl_gen_value);
				__cl_gen_to_be_invoked.CurState = __cl_gen_value;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores lua_tostring of slot 2. Lua converts numbers to their string form here, so
        /// item.MainTextureFile = 12 stores "12".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_MainTextureFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.MainTextureFile = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Uses the same lua_tostring conversion as MainTextureFile.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_MainAtlasFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.MainAtlasFile = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// String setter following the same lua_tostring path.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_MainSpriteFile(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.MainSpriteFile = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_toboolean follows Lua truthiness, where only nil and false give false. So
        /// item.AlwaysClone = 0 stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_AlwaysClone(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.AlwaysClone = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Same truthiness rule: only false or nil clear AfterOnMoveEndDoNothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_AfterOnMoveEndDoNothing(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.AfterOnMoveEndDoNothing = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Boolean setter using lua_toboolean truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_IsSprite(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.IsSprite = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads slot 2 into a TouchEffect local via translator.Get, then assigns it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DragOutEffect(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                ScrollItem.TouchEffect __cl_gen_value;translator.Get(L, 2, out __cl_gen_value);
				__cl_gen_to_be_invoked.DragOutEffect = __cl_gen_value;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Same TouchEffect conversion as DragOutEffect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ClickedEndEffect(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                ScrollItem.TouchEffect __cl_gen_value;translator.Get(L, 2, out __cl_gen_value);
				__cl_gen_to_be_invoked.ClickedEndEffect = __cl_gen_value;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The Vector2 is filled by translator.Get from slot 2 before assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_OnDragDeltaScale(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 __cl_gen_value;translator.Get(L, 2, out __cl_gen_value);
				__cl_gen_to_be_invoked.OnDragDeltaScale = __cl_gen_value;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Boolean setter; any value other than nil or false stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_AutoMoveDragItem2BoxRoot(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.AutoMoveDragItem2BoxRoot = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GetObject converts slot 2, and the cast requires ScrollItemTemplateData. A non-null
        /// object of another type throws InvalidCastException, which is reported to Lua as an
        /// error, and the member stays unchanged because the throw comes before the assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Template(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.Template = (ScrollItemTemplateData)translator.GetObject(L, 2, typeof(ScrollItemTemplateData));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// String setter using lua_tostring on slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ResourceFilePath(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.ResourceFilePath = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// String setter for TextureSuffix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_TextureSuffix(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.TextureSuffix = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The cast requires a UITexture. A non-null object of another type throws before mIcon is
        /// assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mIcon(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mIcon = (UITexture)translator.GetObject(L, 2, typeof(UITexture));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The cast requires a UISprite, with the same throw-before-assign behaviour as mIcon.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mSprite(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mSprite = (UISprite)translator.GetObject(L, 2, typeof(UISprite));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The cast requires a UIWidget.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mFrame(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mFrame = (UIWidget)translator.GetObject(L, 2, typeof(UIWidget));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The cast requires a UILabel.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mNumLab(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mNumLab = (UILabel)translator.GetObject(L, 2, typeof(UILabel));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The cast requires a UIWidget, the same as mFrame.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mLimit(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mLimit = (UIWidget)translator.GetObject(L, 2, typeof(UIWidget));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// A bool setter, not a Color, using lua_toboolean truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mFristTouchColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mFristTouchColor = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Boolean setter for mUseFrameTouchColor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mUseFrameTouchColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mUseFrameTouchColor = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Fills a UnityEngine.Color from slot 2 through translator.Get, then assigns it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mFrameOldColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                UnityEngine.Color __cl_gen_value;translator.Get(L, 2, out __cl_gen_value);
				__cl_gen_to_be_invoked.mFrameOldColor = __cl_gen_value;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Follows the same Color path as mFrameOldColor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mFrameTouchColor(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                UnityEngine.Color __cl_gen_value;translator.Get(L, 2, out __cl_gen_value);
				__cl_gen_to_be_invoked.mFrameTouchColor = __cl_gen_value;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GameObject setter. Slot 2 is converted with GetObject and cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mSideTop(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mSideTop = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GameObject setter for mSideBottom.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mSideBottom(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mSideBottom = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GameObject setter for mSideLeft.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mSideLeft(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mSideLeft = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GameObject setter for mSideRight.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mSideRight(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mSideRight = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GameObject setter for mVisibleLB.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mVisibleLB(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mVisibleLB = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// GameObject setter for mVisibleRT.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mVisibleRT(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.mVisibleRT = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 into a UIScrollView.Movement local via translator.Get before assigning.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mMovement(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                UIScrollView.Movement __cl_gen_value;translator.Get(L, 2, out __cl_gen_value);
				__cl_gen_to_be_invoked.mMovement = __cl_gen_value;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Boolean setter using lua_toboolean truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_isLockState(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.isLockState = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_tonumber yields a double, which is narrowed to float. A numeric string such as "2.5"
        /// converts to 2.5, and a value Lua cannot convert gives 0 under lua_tonumber's rules.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_moveMinDistance(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.moveMinDistance = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// xlua_tointeger reads slot 2 as an int for index.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_index(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.index = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Integer setter following the same path as index.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_parentIndex(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.parentIndex = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// String setter for key.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_key(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.key = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// String setter for the lower-case getfreekey. There is no counterpart for GetFreeKey.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_getfreekey(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.getfreekey = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Boolean setter for canMultipleChoice.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_canMultipleChoice(System.IntPtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.canMultipleChoice = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        
        
        
        
        
        /// <summary>
        /// Event accessor called as item:OnTouchBegin(op, fn), where slot 2 is the operator and
        /// slot 3 the handler. The delegate is fetched and null-checked before the count and
        /// operator, so a missing or unconvertible third argument gives the "#3 need" error. With
        /// three values and "+" the handler is added; with "-" it is removed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnTouchBegin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				// GetDelegate converts the Lua value in slot 3 to an EventNormal. OnTouchBegin,
				// OnTouchEnd, OnDragOut, OnClick and OnReturnBack all take this delegate type.
				ScrollItem.EventNormal _cb = translator.GetDelegate<ScrollItem.EventNormal>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventNormal!");
                if(__gen_param_count == 3) 
                {
				    // xlua_is_eq_str compares slot 2 with the literal, so Lua must pass exactly
				    // "+" or "-".
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnTouchBegin += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    // C# delegate removal drops the last matching entry and leaves the list
					    // unchanged when nothing matches, so removing a handler that was never
					    // added has no effect.
					    __cl_gen_to_be_invoked.OnTouchBegin -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            // Reached for a wrong count or any other operator. For example,
            // item:OnTouchBegin("add", fn) ends here.
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnTouchBegin!");
            return 0;
        }
        /// <summary>
        /// Same accessor protocol as OnTouchBegin, for the OnTouchEnd event with an EventNormal
        /// handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnTouchEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.EventNormal _cb = translator.GetDelegate<ScrollItem.EventNormal>(L, 3);
				// The delegate check runs first, so item:OnTouchEnd("+") fails with the "#3 need"
				// message rather than the invalid-arguments one.
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventNormal!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnTouchEnd += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnTouchEnd -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnTouchEnd!");
            return 0;
        }
        /// <summary>
        /// Same protocol for OnDragOut: item:OnDragOut("+", fn) subscribes, and item:OnDragOut("-",
        /// fn) unsubscribes a matching delegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnDragOut(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.EventNormal _cb = translator.GetDelegate<ScrollItem.EventNormal>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventNormal!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnDragOut += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnDragOut -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnDragOut!");
            return 0;
        }
        /// <summary>
        /// Adding the same handler twice subscribes it twice under C# delegate rules, so it runs
        /// twice per invocation until it has been removed twice.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnClick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.EventNormal _cb = translator.GetDelegate<ScrollItem.EventNormal>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventNormal!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnClick += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnClick -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnClick!");
            return 0;
        }
        /// <summary>
        /// Takes an EventMoving handler instead of EventNormal, and the "#3 need" message names
        /// that type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnMoving(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.EventMoving _cb = translator.GetDelegate<ScrollItem.EventMoving>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventMoving!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnMoving += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnMoving -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnMoving!");
            return 0;
        }
        /// <summary>
        /// Takes an EventCollision handler for OnMoveEnd; the rest of the protocol matches
        /// OnTouchBegin.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnMoveEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.EventCollision _cb = translator.GetDelegate<ScrollItem.EventCollision>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventCollision!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnMoveEnd += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnMoveEnd -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnMoveEnd!");
            return 0;
        }
        /// <summary>
        /// Takes an EventNormal handler, the same type as the touch, drag-out and click events.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnReturnBack(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.EventNormal _cb = translator.GetDelegate<ScrollItem.EventNormal>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventNormal!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnReturnBack += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnReturnBack -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnReturnBack!");
            return 0;
        }
        /// <summary>
        /// Takes an EventGet handler for OnGet.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnGet(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.EventGet _cb = translator.GetDelegate<ScrollItem.EventGet>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.EventGet!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnGet += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnGet -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnGet!");
            return 0;
        }
        /// <summary>
        /// Takes a LuaEventGoldCost handler. OnLuaIsGoldCost, OnLuaGoldCost and OnLuaGoldCanCost
        /// share this delegate type but are separate events.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnLuaIsGoldCost(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.LuaEventGoldCost _cb = translator.GetDelegate<ScrollItem.LuaEventGoldCost>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.LuaEventGoldCost!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnLuaIsGoldCost += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnLuaIsGoldCost -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnLuaIsGoldCost!");
            return 0;
        }
        /// <summary>
        /// Second LuaEventGoldCost event. A handler added here is not added to OnLuaIsGoldCost or
        /// OnLuaGoldCanCost.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnLuaGoldCost(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.LuaEventGoldCost _cb = translator.GetDelegate<ScrollItem.LuaEventGoldCost>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.LuaEventGoldCost!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnLuaGoldCost += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnLuaGoldCost -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnLuaGoldCost!");
            return 0;
        }
        /// <summary>
        /// Third LuaEventGoldCost event, with the same "+" and "-" protocol.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnLuaGoldCanCost(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.LuaEventGoldCost _cb = translator.GetDelegate<ScrollItem.LuaEventGoldCost>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.LuaEventGoldCost!");
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnLuaGoldCanCost += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnLuaGoldCanCost -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnLuaGoldCanCost!");
            return 0;
        }
        /// <summary>
        /// Takes a LuaEventIap handler for OnLuaIapLocked.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnLuaIapLocked(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int __gen_param_count = LuaAPI.lua_gettop(L);
                ScrollItem __cl_gen_to_be_invoked = (ScrollItem)translator.FastGetCSObj(L, 1);
                
				ScrollItem.LuaEventIap _cb = translator.GetDelegate<ScrollItem.LuaEventIap>(L, 3);
				if (_cb == null) return LuaAPI.luaL_error(L, "#3 need ScrollItem.LuaEventIap!");
                // The count check comes after the delegate check. So item:OnLuaIapLocked("+", fn,
                // extra) converts the delegate but still fails here on a count of 4 and reaches
                // the invalid-arguments error.
                if(__gen_param_count == 3) 
                {
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
					    __cl_gen_to_be_invoked.OnLuaIapLocked += _cb;
					    return 0;
				    }
				    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
					    __cl_gen_to_be_invoked.OnLuaIapLocked -= _cb;
					    return 0;
				    }
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:"+__gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to ScrollItem.OnLuaIapLocked!");
            return 0;
        }
    }
}
