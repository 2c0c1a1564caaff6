/*
 * Lets Lua scripts call static WJUtils helpers for hit tests, hierarchy lookup, prefab creation,
 * ANSI string buffers, numbered actions and in-app purchases. Each wrapper takes the raw Lua state
 * pointer and reads its arguments from the Lua stack. Where a helper has several overloads, the
 * wrapper picks one by argument count and Lua or C# type, checked in source order. It then calls
 * WJUtils, pushes the results back onto the stack and returns how many values it pushed. Wrappers
 * that convert Unity objects, structs or delegates look up the ObjectTranslator tied to the state,
 * and C# exceptions or unmatched argument lists are reported to Lua as errors.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public partial class WJUtilsWrap 
    {
		
		
		/// <summary>
		/// The attribute marks this static method as a lua_CSFunction that native Lua code may call
		/// back into, which AOT runtimes need to emit a callable entry point. The method resolves
		/// every IsScreenPointHitGameObject overload from one Lua call. Branches are tried top to
		/// bottom and the first whose count and type tests pass wins, so their order decides which
		/// overload a given argument list reaches.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_IsScreenPointHitGameObject_xlua_st_(IntPtr L)
        {
            try {
				// The translator belongs to this Lua state and converts stack slots to Vector3,
				// GameObject, Camera and RaycastHit and back; every branch below depends on it.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                // The stack top equals the number of arguments Lua passed, because a C function
                // starts with only its arguments on the stack. It is the first test in every
                // branch.
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // Example: a Lua call with (point, go, true) has three slots and a boolean third
                // slot, so it stops here and returns one boolean. A call with (point, go, camera)
                // fails the boolean test and goes on to the later Camera branches.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    // lua_toboolean applies Lua truthiness, but the branch test has already
                    // required a real boolean, so only true or false reach this line.
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 3);
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject, _withoutUI );
                    // The boolean is pushed as the single Lua result, and the return value 1 tells
                    // Lua how many values to take from the top of the stack.
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                // With exactly two arguments (a point and a GameObject), the overload without a
                // flag or camera is called, and its default for the optional parameter applies.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.RaycastHit _hit;
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 3);
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject, out _hit, _withoutUI );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    
                    return 2;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.RaycastHit _hit;
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject, out _hit );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    return 2;
                }
                // A Camera in the third slot picks this overload. Example: (point, go, cam) fails
                // the boolean test of the first three-argument branch, skips the two-argument
                // branches, and lands here with one boolean result.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject, _camera );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                // Four arguments must be (point, GameObject, Camera, boolean). Any other type in
                // slot 4, such as a number, makes this test fail and the call ends in the
                // invalid-arguments error.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 4)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 4);
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject, _camera, _withoutUI );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 4)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    UnityEngine.RaycastHit _hit;
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 4);
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject, _camera, out _hit, _withoutUI );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    
                    return 2;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    UnityEngine.RaycastHit _hit;
                    
                    bool gen_ret = WJUtils.IsScreenPointHitGameObject( _point, _gameObject, _camera, out _hit );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    
                    return 2;
                }
                
			
			}
			catch(System.Exception gen_e) {
				// Any C# exception from conversion or from WJUtils is turned into a Lua error
				// whose message holds the exception text. The managed exception therefore never
				// crosses into native code.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // This is reached only when no branch matched. Example: (point, go, 5) has three
            // arguments, but the third is neither a boolean nor a Camera.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.IsScreenPointHitGameObject!");
            
        }
        
		
		/// <summary>
		/// Same dispatch as the screen-point wrapper, argument for argument and branch for branch,
		/// except that every branch calls IsWorldPointHitGameObject. The Vector3 is passed through
		/// unchanged, and any coordinate handling is left to WJUtils.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_IsWorldPointHitGameObject_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // A boolean third argument is checked before a Camera third argument, so (point,
                // go, true) stops here and returns one boolean.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 3);
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject, _withoutUI );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.RaycastHit _hit;
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 3);
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject, out _hit, _withoutUI );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    
                    return 2;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.RaycastHit _hit;
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject, out _hit );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    return 2;
                }
                // A Camera in slot 3 reaches this branch because the boolean test above fails for
                // it and the two-argument branches need exactly two slots.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject, _camera );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                // Four arguments must end in a Camera and a boolean. A non-boolean fourth slot
                // falls through to the error below.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 4)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 4);
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject, _camera, _withoutUI );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 4)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    UnityEngine.RaycastHit _hit;
                    bool _withoutUI = LuaDLL.Lua.lua_toboolean(L, 4);
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject, _camera, out _hit, _withoutUI );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    
                    return 2;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Camera>(L, 3)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 1, out _point);
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                    UnityEngine.RaycastHit _hit;
                    
                    bool gen_ret = WJUtils.IsWorldPointHitGameObject( _point, _gameObject, _camera, out _hit );
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _hit);
                        
                    
                    
                    
                    return 2;
                }
                
			
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // This is raised when no argument pattern matched, for example when slot 1 is not a
            // Vector3 or the count is 0, 1 or 5.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.IsWorldPointHitGameObject!");
            
        }
        
		
		/// <summary>
		/// This wrapper has no count or type check. It reads slot 1 as a GameObject and slot 2 as a
		/// string, and passes whatever conversion gives for missing or mistyped slots straight to
		/// WJUtils.FindGameObjectByName.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_FindGameObjectByName_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _findName = LuaDLL.Lua.lua_tostring(L, 2);
                        
                    UnityEngine.GameObject gen_ret = WJUtils.FindGameObjectByName( _go, _findName );
                    // The found GameObject goes back through the translator as the single Lua
                    // result.
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
        	}

		    catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		/// <summary>
		/// Same argument handling as the wrapper above: slot 1 is the GameObject and slot 2 the
		/// name string, with no count check. The only difference is that it calls
		/// FindGameObjectByNameInAllChildren.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_FindGameObjectByNameInAllChildren_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _findName = LuaDLL.Lua.lua_tostring(L, 2);
                        
                    UnityEngine.GameObject gen_ret = WJUtils.FindGameObjectByNameInAllChildren( _go, _findName );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
        	}

		    catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		/// <summary>
		/// The wrapper accepts 1, 2 or 4 arguments for the matching InstantiatePrefab overloads. No
		/// three-argument form exists, so for example (path, position, rotation) without a parent
		/// ends in the invalid-arguments error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_InstantiatePrefab_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // The path slot passes the test when it is either nil or a string, so a nil path
                // reaches WJUtils.InstantiatePrefab without being turned into an empty string
                // here.
                if(gen_param_count == 1&& (LuaDLL.Lua.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1))) 
                {
                    string _resourcesPath = LuaDLL.Lua.lua_tostring(L, 1);
                    
                    UnityEngine.GameObject gen_ret = WJUtils.InstantiatePrefab( _resourcesPath );
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // The parent GameObject must be in slot 2. The result is the created GameObject,
                // pushed as one Lua value.
                if(gen_param_count == 2&& (LuaDLL.Lua.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1))&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    string _resourcesPath = LuaDLL.Lua.lua_tostring(L, 1);
                    UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    UnityEngine.GameObject gen_ret = WJUtils.InstantiatePrefab( _resourcesPath, _parent );
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // The four-argument form must be ordered path, Vector3 position, Quaternion
                // rotation, parent. Swapping position and rotation fails the Assignable tests and
                // falls through to the error.
                if(gen_param_count == 4&& (LuaDLL.Lua.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1))&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Quaternion>(L, 3)&& translator.Assignable<UnityEngine.GameObject>(L, 4)) 
                {
                    string _resourcesPath = LuaDLL.Lua.lua_tostring(L, 1);
                    UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                    UnityEngine.Quaternion _quaternion;translator.Get(L, 3, out _quaternion);
                    UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 4, typeof(UnityEngine.GameObject));
                    
                    UnityEngine.GameObject gen_ret = WJUtils.InstantiatePrefab( _resourcesPath, _position, _quaternion, _parent );
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
			
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // This is reached when none of the three arities matched, or when the types in a
            // matching count were wrong.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.InstantiatePrefab!");
            
        }
        
		
		/// <summary>
		/// AddChild has two forms. The three-argument form ends in a real boolean, which is passed
		/// as worldPositionStays; the two-argument form calls the overload without that flag.
		/// Either way the returned GameObject is the single Lua result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_AddChild_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // Both leading slots must hold GameObjects. A third slot of any type other than
                // boolean makes a three-argument call fail and reach the error below.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaDLL.Lua.lua_type(L, 3)) 
                {
                    UnityEngine.GameObject _parentGO = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _childGO = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    bool _worldPositionStays = LuaDLL.Lua.lua_toboolean(L, 3);
                    
                    UnityEngine.GameObject gen_ret = WJUtils.AddChild( _parentGO, _childGO, _worldPositionStays );
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    UnityEngine.GameObject _parentGO = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _childGO = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    UnityEngine.GameObject gen_ret = WJUtils.AddChild( _parentGO, _childGO );
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
			
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.AddChild!");
            
        }
        
		
		/// <summary>
		/// The string from slot 1 goes to WJUtils.CreateAnsi, and the returned pointer is pushed as
		/// light userdata. Lua does not garbage-collect light userdata, so nothing here frees the
		/// buffer. The Lua side only holds a bare pointer that it can pass to AnsiToStr or
		/// ReleaseAnsi.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_CreateAnsi_xlua_st_(IntPtr L)
        {
            try {
            
            
                    string s = LuaDLL.Lua.lua_tostring(L, 1);
                    var gen_ret = WJUtils.CreateAnsi(s);
                    // The pointer value is pushed as is, so the Lua value only refers to the
                    // native buffer and does not keep it alive.
                    LuaDLL.Lua.lua_pushlightuserdata(L, gen_ret);
                    
                    
                    return 1;
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_ReleaseAnsi_xlua_st_(IntPtr L)
        {
            try {
            
            
                    // lua_touserdata returns the address held in slot 1. This is how a pointer
                    // pushed by CreateAnsi comes back to C#.
                    var ptr = LuaDLL.Lua.lua_touserdata(L, 1);
                    WJUtils.ReleaseAnsi(ptr);
                    // Zero results are returned, so the Lua call evaluates to nothing.
                    return 0;
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_AnsiToStr_xlua_st_(IntPtr L)
        {
            try {
            
            
                    // The pointer in slot 1 is read back without a count or type check and handed
                    // to WJUtils.AnsiToStr.
                    var ptr = LuaDLL.Lua.lua_touserdata(L, 1);
                    var gen_ret = WJUtils.AnsiToStr(ptr);
                    // The C# string that AnsiToStr returns is pushed as a Lua string, the single
                    // result.
                    LuaDLL.Lua.lua_pushstring(L, gen_ret);
                    
                    
                    return 1;
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		/// <summary>
		/// This wrapper runs a numbered action with optional JSON text and returns nothing to Lua.
		/// Slot 1 must be a number. Slot 2 is optional but, when present, must be nil or a string.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_CallAction_Void_xlua_st_(IntPtr L)
        {
            try {
				int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)&& (LuaDLL.Lua.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 2))) 
                {
                    // xlua_tointeger converts the Lua number in slot 1 to the int action code
                    // passed on to WJUtils.
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    string _jsonData = LuaDLL.Lua.lua_tostring(L, 2);
                    
                    WJUtils.CallAction_Void( _action, _jsonData );
                    
                    return 0;
                }
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)) 
                {
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    
                    // With only the action number given, an empty string is passed as the JSON
                    // argument. Example: CallAction_Void(3) acts like CallAction_Void(3, "").
                    WJUtils.CallAction_Void( _action, string.Empty );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // This is reached when slot 1 is not a number, when slot 2 is some other type, or when
            // the count is not 1 or 2.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.CallAction_Void!");
        }
        
		
		/// <summary>
		/// This variant takes an action number, a flag number, optional JSON and an optional Lua
		/// callback, and it fills in missing trailing arguments before calling WJUtils. It returns
		/// no values; any answer can only come through the callback.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_CallAction_Void_Callback_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // The full form needs a callback in slot 4 that the translator can turn into an
                // OnActionCallbackDelegate, and it is tested first so that a callback is never
                // dropped.
                if(gen_param_count == 4&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2)&& (LuaDLL.Lua.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 3))&& translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 4)) 
                {
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    int _flag = LuaDLL.Lua.xlua_tointeger(L, 2);
                    string _jsonData = LuaDLL.Lua.lua_tostring(L, 3);
                    // GetDelegate wraps the Lua value in slot 4 as a C# delegate that WJUtils can
                    // invoke later.
                    WJUtils.OnActionCallbackDelegate _GetResult = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 4);
                    
                    WJUtils.CallAction_Void_Callback( _action, _flag, _jsonData, _GetResult );
                    
                    return 0;
                }
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2)&& (LuaDLL.Lua.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 3))) 
                {
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    int _flag = LuaDLL.Lua.xlua_tointeger(L, 2);
                    string _jsonData = LuaDLL.Lua.lua_tostring(L, 3);
                    
                    // Without a fourth argument, null is passed as the callback.
                    WJUtils.CallAction_Void_Callback( _action, _flag, _jsonData,null );
                    
                    return 0;
                }
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2)) 
                {
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    int _flag = LuaDLL.Lua.xlua_tointeger(L, 2);
                    
                    // With only action and flag, both the JSON and the callback are defaulted.
                    // Example: (5, 1) calls CallAction_Void_Callback(5, 1, "", null).
                    WJUtils.CallAction_Void_Callback( _action, _flag, string.Empty,null );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.CallAction_Void_Callback!");
        }
        
		
		/// <summary>
		/// This wrapper matches CallAction_Void in its argument rules: an action number and an
		/// optional nil-or-string JSON slot. The difference is that the string WJUtils returns is
		/// pushed back as the single Lua result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_CallAction_Retstr_xlua_st_(IntPtr L)
        {
            try {
				int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)&& (LuaDLL.Lua.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 2))) 
                {
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    string _jsonData = LuaDLL.Lua.lua_tostring(L, 2);
                    
                        var gen_ret = WJUtils.CallAction_Retstr( _action, _jsonData );
                        // The returned C# string is pushed onto the Lua stack and becomes the
                        // value of the Lua call.
                        LuaDLL.Lua.lua_pushstring(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1)) 
                {
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    
                        // When only the action is given, an empty string stands in for the JSON
                        // argument, as in CallAction_Void.
                        var gen_ret = WJUtils.CallAction_Retstr( _action, string.Empty );
                        LuaDLL.Lua.lua_pushstring(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.CallAction_Retstr!");
        }
        
		
		/// <summary>
		/// The wrapper forwards the string in slot 1 to WJUtils.Native_Callback. There is no count
		/// or type check, and nothing is returned to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_Native_Callback_xlua_st_(IntPtr L)
        {
            try {
            
            
                    string _jsonData = LuaDLL.Lua.lua_tostring(L, 1);
                    WJUtils.Native_Callback( _jsonData );
                    
                    
                    return 0;
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		/// <summary>
		/// This wrapper has no count or type checks. It reads the action number, the JSON string
		/// and the callback from slots 1 to 3 and converts whatever is in each slot.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_InAppPurchase_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    string _jsonData = LuaDLL.Lua.lua_tostring(L, 2);
                    // The Lua function in slot 3 becomes an OnActionCallbackDelegate, the path by
                    // which WJUtils.InAppPurchase can report its outcome back to Lua.
                    WJUtils.OnActionCallbackDelegate _GetResult = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 3);
                    
                    WJUtils.InAppPurchase( _action, _jsonData, _GetResult );
                    
                    
                    return 0;
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		/// <summary>
		/// This wrapper reads the action number from slot 1 and a callback from slot 2, with no
		/// checks, and returns nothing. Results can reach Lua only through the delegate.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_InAppRestore_xlua_st_(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    int _action = LuaDLL.Lua.xlua_tointeger(L, 1);
                    WJUtils.OnActionCallbackDelegate _GetResult = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 2);
                    
                    WJUtils.InAppRestore( _action, _GetResult );
                    
                    
                    return 0;
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		/// <summary>
		/// This wrapper passes a product id string and a flag to WJUtils.SetInAppPurchased. It has
		/// no count check and returns no values.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_SetInAppPurchased_xlua_st_(IntPtr L)
        {
            try {
            
            
                    string _productId = LuaDLL.Lua.lua_tostring(L, 1);
                    // lua_toboolean uses Lua truthiness: nil, false or a missing slot give false,
                    // while any other value, including 0, gives true.
                    bool _purchased = LuaDLL.Lua.lua_toboolean(L, 2);
                    WJUtils.SetInAppPurchased( _productId, _purchased );
                    
                    
                    return 0;
            } catch (System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		
		
		
		
		
    }
}
