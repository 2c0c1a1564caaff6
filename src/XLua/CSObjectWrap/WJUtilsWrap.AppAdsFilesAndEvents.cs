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
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    WJUtils gen_ret = new WJUtils();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils constructor!");
        }


        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Start_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.Start();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetTorvilorNativeAndroidVersion_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.SetTorvilorNativeAndroidVersion();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsUseNewAndroidAdRule_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsUseNewAndroidAdRule();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckIapPurchaseFinish_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.CheckIapPurchaseFinish();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsFirstRunAfterInstall_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsFirstRunAfterInstall();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSystemYMDHMS_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetSystemYMDHMS();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSystemYMD_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetSystemYMD();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RandomInt_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    int _n = LuaAPI.xlua_tointeger(L, 1);

                    int gen_ret = WJUtils.RandomInt( _n );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.RandomInt!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CanClick_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.CanClick();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OpenURL_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _url = LuaAPI.lua_tostring(L, 1);

                    WJUtils.OpenURL( _url );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OpenURL!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SendEMail_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
                {
                    string _to = LuaAPI.lua_tostring(L, 1);
                    string _subject = LuaAPI.lua_tostring(L, 2);
                    string _content = LuaAPI.lua_tostring(L, 3);

                    WJUtils.SendEMail( _to, _subject, _content );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SendEMail!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FacebookUploadPhoto_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _imagePath = LuaAPI.lua_tostring(L, 1);
                    string _message = LuaAPI.lua_tostring(L, 2);

                    WJUtils.FacebookUploadPhoto( _imagePath, _message );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.FacebookUploadPhoto!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SharePhoto_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _imagePath = LuaAPI.lua_tostring(L, 1);
                    string _text = LuaAPI.lua_tostring(L, 2);

                    WJUtils.SharePhoto( _imagePath, _text );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SharePhoto!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RichSharePhoto_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3))&& (LuaAPI.lua_isnil(L, 4) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4)))
                {
                    string _imagePath = LuaAPI.lua_tostring(L, 1);
                    string _title = LuaAPI.lua_tostring(L, 2);
                    string _text = LuaAPI.lua_tostring(L, 3);
                    string _url = LuaAPI.lua_tostring(L, 4);

                    WJUtils.RichSharePhoto( _imagePath, _title, _text, _url );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.RichSharePhoto!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ParsePositionString_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _position = LuaAPI.lua_tostring(L, 1);

                    UnityEngine.Vector3 gen_ret = WJUtils.ParsePositionString( _position );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ParsePositionString!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ParseVector3String_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _vector = LuaAPI.lua_tostring(L, 1);

                    UnityEngine.Vector3 gen_ret = WJUtils.ParseVector3String( _vector );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ParseVector3String!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ParseVector2String_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _vector = LuaAPI.lua_tostring(L, 1);

                    UnityEngine.Vector2 gen_ret = WJUtils.ParseVector2String( _vector );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ParseVector2String!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetThisAppVerName_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetThisAppVerName();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Dp2Pixel_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _dp = (float)LuaAPI.lua_tonumber(L, 1);

                    float gen_ret = WJUtils.Dp2Pixel( _dp );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Dp2Pixel!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Pixel2Dp_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _pixel = (float)LuaAPI.lua_tonumber(L, 1);

                    float gen_ret = WJUtils.Pixel2Dp( _pixel );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Pixel2Dp!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Pixel2Ngui_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _pixel = (float)LuaAPI.lua_tonumber(L, 1);

                    float gen_ret = WJUtils.Pixel2Ngui( _pixel );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Pixel2Ngui!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Ngui2Pixel_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _ngui = (float)LuaAPI.lua_tonumber(L, 1);

                    float gen_ret = WJUtils.Ngui2Pixel( _ngui );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Ngui2Pixel!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_QueryCamera_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));

                    UnityEngine.Camera gen_ret = WJUtils.QueryCamera( _go );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.QueryCamera!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_QueryPositionInScreen_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Camera>(L, 2))
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));

                    UnityEngine.Vector3 gen_ret = WJUtils.QueryPositionInScreen( _go, _camera );
                    translator.Push(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));

                    UnityEngine.Vector3 gen_ret = WJUtils.QueryPositionInScreen( _go );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.QueryPositionInScreen!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_QueryDistanceInScreen_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2))
                {
                    UnityEngine.GameObject _a = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _b = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));

                    float gen_ret = WJUtils.QueryDistanceInScreen( _a, _b );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.QueryDistanceInScreen!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ScreenPointRaycastClosestPoint_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.Camera>(L, 2))
                {
                    UnityEngine.Vector3 _screenPoint;translator.Get(L, 1, out _screenPoint);
                    UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));

                    UnityEngine.Vector3 gen_ret = WJUtils.ScreenPointRaycastClosestPoint( _screenPoint, _camera );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ScreenPointRaycastClosestPoint!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsInAppPurchased_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _productId = LuaAPI.lua_tostring(L, 1);

                    bool gen_ret = WJUtils.IsInAppPurchased( _productId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.IsInAppPurchased!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetIapDisabled_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1))
                {
                    bool _disabled = LuaAPI.lua_toboolean(L, 1);

                    WJUtils.SetIapDisabled( _disabled );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SetIapDisabled!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsIapDisabled_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsIapDisabled();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetProductInfoList_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var gen_ret = WJUtils.GetProductInfoList();
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncIapPlist_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _fullPath = LuaAPI.lua_tostring(L, 1);

                    WJUtils.SyncIapPlist( _fullPath );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SyncIapPlist!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncHuaWeiStorePlist_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _fullPath = LuaAPI.lua_tostring(L, 1);

                    WJUtils.SyncHuaWeiStorePlist( _fullPath );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SyncHuaWeiStorePlist!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowMessageBox_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 3))
                {
                    string _title = LuaAPI.lua_tostring(L, 1);
                    string _message = LuaAPI.lua_tostring(L, 2);
                    WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 3);

                    WJUtils.ShowMessageBox( _title, _message, _callback );
                    return 0;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _title = LuaAPI.lua_tostring(L, 1);
                    string _message = LuaAPI.lua_tostring(L, 2);

                    WJUtils.ShowMessageBox( _title, _message );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ShowMessageBox!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowMessageBoxYesNo_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 3))
                {
                    string _title = LuaAPI.lua_tostring(L, 1);
                    string _message = LuaAPI.lua_tostring(L, 2);
                    WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 3);

                    WJUtils.ShowMessageBoxYesNo( _title, _message, _callback );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ShowMessageBoxYesNo!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreateFileList_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _folderPath = LuaAPI.lua_tostring(L, 1);
                    string _listFilePath = LuaAPI.lua_tostring(L, 2);

                    WJUtils.CreateFileList( _folderPath, _listFilePath );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CreateFileList!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreateFileName_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _extension = LuaAPI.lua_tostring(L, 1);

                    string gen_ret = WJUtils.CreateFileName( _extension );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CreateFileName!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetWritableFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetWritableFolderPath();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetTemporaryFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetTemporaryFolderPath();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetCachesFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetCachesFolderPath();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadFileAllText_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _path = LuaAPI.lua_tostring(L, 1);

                    string gen_ret = WJUtils.ReadFileAllText( _path );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ReadFileAllText!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadStreamingAssetsFileAllText_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _fileName = LuaAPI.lua_tostring(L, 1);

                    string gen_ret = WJUtils.ReadStreamingAssetsFileAllText( _fileName );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ReadStreamingAssetsFileAllText!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadStreamingAssetsPlist_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _fileName = LuaAPI.lua_tostring(L, 1);

                    var gen_ret = WJUtils.ReadStreamingAssetsPlist( _fileName );
                    translator.PushAny(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ReadStreamingAssetsPlist!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReadStreamingAssetsPlistArray_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _fileName = LuaAPI.lua_tostring(L, 1);

                    var gen_ret = WJUtils.ReadStreamingAssetsPlistArray( _fileName );
                    translator.PushAny(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ReadStreamingAssetsPlistArray!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AppendWatermarkTemplate_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _template = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));

                    WJUtils.AppendWatermarkTemplate( _template );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.AppendWatermarkTemplate!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CaptureScreenWithWaterMark3D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D gen_ret = WJUtils.CaptureScreenWithWaterMark3D();
                translator.Push(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CaptureScreen_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D gen_ret = WJUtils.CaptureScreen();
                translator.Push(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CaptureScreenFromFile_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _path = LuaAPI.lua_tostring(L, 1);

                    UnityEngine.Texture2D gen_ret = WJUtils.CaptureScreenFromFile( _path );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CaptureScreenFromFile!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClipCaptureScreenTexture_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Rect>(L, 1))
                {
                    UnityEngine.Rect _rect;translator.Get(L, 1, out _rect);

                    UnityEngine.Texture2D gen_ret = WJUtils.ClipCaptureScreenTexture( _rect );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ClipCaptureScreenTexture!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLastScreenshotTexture2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D gen_ret = WJUtils.GetLastScreenshotTexture2D();
                translator.Push(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveLastScreenshot_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _path = LuaAPI.lua_tostring(L, 1);

                    WJUtils.SaveLastScreenshot( _path );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SaveLastScreenshot!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveTextureToTemporaryFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Texture2D>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    UnityEngine.Texture2D _texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    string _fileName = LuaAPI.lua_tostring(L, 2);

                    string gen_ret = WJUtils.SaveTextureToTemporaryFolderPath( _texture, _fileName );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SaveTextureToTemporaryFolderPath!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveTextureToDisk_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Texture2D>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    UnityEngine.Texture2D _texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    string _path = LuaAPI.lua_tostring(L, 2);

                    WJUtils.SaveTextureToDisk( _texture, _path );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SaveTextureToDisk!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveTextureToSystemAlbum_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Texture2D>(L, 1))
                {
                    UnityEngine.Texture2D _texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));

                    string gen_ret = WJUtils.SaveTextureToSystemAlbum( _texture );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SaveTextureToSystemAlbum!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveLastScreenshotToSystemAlbum_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.SaveLastScreenshotToSystemAlbum();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReleaseLastScreenshot_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ReleaseLastScreenshot();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowAds_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 5&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5))
                {
                    int _size = LuaAPI.xlua_tointeger(L, 1);
                    int _posX = LuaAPI.xlua_tointeger(L, 2);
                    int _posY = LuaAPI.xlua_tointeger(L, 3);
                    int _width = LuaAPI.xlua_tointeger(L, 4);
                    int _height = LuaAPI.xlua_tointeger(L, 5);

                    WJUtils.ShowAds( _size, _posX, _posY, _width, _height );
                    return 0;
                }
                if(gen_param_count == 4&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))
                {
                    int _size = LuaAPI.xlua_tointeger(L, 1);
                    int _posX = LuaAPI.xlua_tointeger(L, 2);
                    int _posY = LuaAPI.xlua_tointeger(L, 3);
                    int _width = LuaAPI.xlua_tointeger(L, 4);

                    WJUtils.ShowAds( _size, _posX, _posY, _width );
                    return 0;
                }
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    int _size = LuaAPI.xlua_tointeger(L, 1);
                    int _posX = LuaAPI.xlua_tointeger(L, 2);
                    int _posY = LuaAPI.xlua_tointeger(L, 3);

                    WJUtils.ShowAds( _size, _posX, _posY );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ShowAds!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HideAds_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.HideAds();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveAds_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.RemoveAds();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsAdsVisible_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsAdsVisible();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsAdsReallyVisible_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsAdsReallyVisible();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsAdsRemoved_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsAdsRemoved();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetAdsRemoved_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1))
                {
                    bool _removed = LuaAPI.lua_toboolean(L, 1);

                    WJUtils.SetAdsRemoved( _removed );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SetAdsRemoved!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetAdsRealSize_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2 gen_ret = WJUtils.GetAdsRealSize();
                translator.Push(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PrepareAdsFullScreen_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.PrepareAdsFullScreen();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowAdsFullScreen_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowAdsFullScreen();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsInterstitialReady_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsInterstitialReady();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowChartboost_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowChartboost();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowChartboostOnPlayButton_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowChartboostOnPlayButton();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ChartboostParentControlPass_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ChartboostParentControlPass();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowMoreGameButton_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    int _posX = LuaAPI.xlua_tointeger(L, 1);
                    int _posY = LuaAPI.xlua_tointeger(L, 2);
                    int _textStyle = LuaAPI.xlua_tointeger(L, 3);

                    WJUtils.ShowMoreGameButton( _posX, _posY, _textStyle );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ShowMoreGameButton!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HideMoreGameButton_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.HideMoreGameButton();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_UpdateMoreGameData_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.UpdateMoreGameData();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowMoreGameDialog_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowMoreGameDialog();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsMoreGameEnabled_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsMoreGameEnabled();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetMoreGameDialogClickCallbackEnabled_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1))
                {
                    bool _enabled = LuaAPI.lua_toboolean(L, 1);

                    WJUtils.SetMoreGameDialogClickCallbackEnabled( _enabled );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SetMoreGameDialogClickCallbackEnabled!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoreGameDialogClickContinue_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.MoreGameDialogClickContinue();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckRatingOnStartup_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.CheckRatingOnStartup();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PromptForRating_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.PromptForRating();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FirstTimeRating_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.FirstTimeRating();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetRateClickCallbackEnabled_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1))
                {
                    bool _enabled = LuaAPI.lua_toboolean(L, 1);

                    WJUtils.SetRateClickCallbackEnabled( _enabled );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SetRateClickCallbackEnabled!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RateDoRating_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.RateDoRating();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsGetFreeRewardVideoReady_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    bool _bPrepareIfNotReady = LuaAPI.lua_toboolean(L, 1);
                    string _strLockKey = LuaAPI.lua_tostring(L, 2);

                    bool gen_ret = WJUtils.IsGetFreeRewardVideoReady( _bPrepareIfNotReady, _strLockKey );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.IsGetFreeRewardVideoReady!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayGetFreeRewardVideo_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    string _strLockKey = LuaAPI.lua_tostring(L, 1);
                    bool _bShowWaiting = LuaAPI.lua_toboolean(L, 2);

                    WJUtils.PlayGetFreeRewardVideo( _strLockKey, _bShowWaiting );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.PlayGetFreeRewardVideo!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLastRewardVideoLockKey_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetLastRewardVideoLockKey();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_QueryAllFilePaths_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _folderPath = LuaAPI.lua_tostring(L, 1);
                    string _searchPattern = LuaAPI.lua_tostring(L, 2);

                    var gen_ret = WJUtils.QueryAllFilePaths( _folderPath, _searchPattern );
                    translator.PushAny(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _folderPath = LuaAPI.lua_tostring(L, 1);

                    var gen_ret = WJUtils.QueryAllFilePaths( _folderPath );
                    translator.PushAny(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.QueryAllFilePaths!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClosestPointOnLine_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 1)&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3))
                {
                    UnityEngine.Vector3 _a;translator.Get(L, 1, out _a);
                    UnityEngine.Vector3 _b;translator.Get(L, 2, out _b);
                    UnityEngine.Vector3 _point;translator.Get(L, 3, out _point);

                    UnityEngine.Vector3 gen_ret = WJUtils.ClosestPointOnLine( _a, _b, _point );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ClosestPointOnLine!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsPointInPoly_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector2>(L, 1)&& translator.Assignable<UnityEngine.Vector2[]>(L, 2))
                {
                    UnityEngine.Vector2 _point;translator.Get(L, 1, out _point);
                    UnityEngine.Vector2[] _poly = (UnityEngine.Vector2[])translator.GetObject(L, 2, typeof(UnityEngine.Vector2[]));

                    bool gen_ret = WJUtils.IsPointInPoly( _point, _poly );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.IsPointInPoly!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsPointOnLine_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector2>(L, 1)&& translator.Assignable<UnityEngine.Vector2>(L, 2)&& translator.Assignable<UnityEngine.Vector2>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))
                {
                    UnityEngine.Vector2 _point;translator.Get(L, 1, out _point);
                    UnityEngine.Vector2 _a;translator.Get(L, 2, out _a);
                    UnityEngine.Vector2 _b;translator.Get(L, 3, out _b);
                    float _tolerance = (float)LuaAPI.lua_tonumber(L, 4);

                    bool gen_ret = WJUtils.IsPointOnLine( _point, _a, _b, _tolerance );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.IsPointOnLine!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcLineIntersection_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector2>(L, 1)&& translator.Assignable<UnityEngine.Vector2>(L, 2)&& translator.Assignable<UnityEngine.Vector2>(L, 3)&& translator.Assignable<UnityEngine.Vector2>(L, 4))
                {
                    UnityEngine.Vector2 _a1;translator.Get(L, 1, out _a1);
                    UnityEngine.Vector2 _a2;translator.Get(L, 2, out _a2);
                    UnityEngine.Vector2 _b1;translator.Get(L, 3, out _b1);
                    UnityEngine.Vector2 _b2;translator.Get(L, 4, out _b2);
                    UnityEngine.Vector2 _intersection;

                    bool gen_ret = WJUtils.CalcLineIntersection( _a1, _a2, _b1, _b2, out _intersection );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.Push(L, _intersection);
                    return 2;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CalcLineIntersection!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OptimizePolygon_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector2[]>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    UnityEngine.Vector2[] _poly = (UnityEngine.Vector2[])translator.GetObject(L, 1, typeof(UnityEngine.Vector2[]));
                    float _tolerance = (float)LuaAPI.lua_tonumber(L, 2);

                    var gen_ret = WJUtils.OptimizePolygon( _poly, _tolerance );
                    translator.PushAny(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OptimizePolygon!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcIncludedAngle_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector2>(L, 1)&& translator.Assignable<UnityEngine.Vector2>(L, 2))
                {
                    UnityEngine.Vector2 _from;translator.Get(L, 1, out _from);
                    UnityEngine.Vector2 _to;translator.Get(L, 2, out _to);

                    float gen_ret = WJUtils.CalcIncludedAngle( _from, _to );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CalcIncludedAngle!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcGamaObjectBoundsInWorld_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));

                    UnityEngine.Bounds gen_ret = WJUtils.CalcGamaObjectBoundsInWorld( _go );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CalcGamaObjectBoundsInWorld!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Clamp_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    float _value = (float)LuaAPI.lua_tonumber(L, 1);
                    float _min = (float)LuaAPI.lua_tonumber(L, 2);
                    float _max = (float)LuaAPI.lua_tonumber(L, 3);

                    float gen_ret = WJUtils.Clamp( _value, _min, _max );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Clamp!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HighPerformanceSin_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _degree = (float)LuaAPI.lua_tonumber(L, 1);

                    float gen_ret = WJUtils.HighPerformanceSin( _degree );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.HighPerformanceSin!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HighPerformanceCos_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _degree = (float)LuaAPI.lua_tonumber(L, 1);

                    float gen_ret = WJUtils.HighPerformanceCos( _degree );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.HighPerformanceCos!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Sqrt_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _value = (float)LuaAPI.lua_tonumber(L, 1);

                    float gen_ret = WJUtils.Sqrt( _value );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Sqrt!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Hue2RGB_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    float _hue = (float)LuaAPI.lua_tonumber(L, 1);

                    UnityEngine.Color gen_ret = WJUtils.Hue2RGB( _hue );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Hue2RGB!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RGB2Hue_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Color>(L, 1))
                {
                    UnityEngine.Color _color;translator.Get(L, 1, out _color);

                    float gen_ret = WJUtils.RGB2Hue( _color );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.RGB2Hue!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcLayer_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count >= 0)
                {
                    string[] _layerNames = translator.GetParams<string>(L, 1);

                    int gen_ret = WJUtils.CalcLayer( _layerNames );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CalcLayer!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetAllRenderersLayer_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    int _layer = LuaAPI.xlua_tointeger(L, 2);

                    WJUtils.SetAllRenderersLayer( _go, _layer );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SetAllRenderersLayer!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetShader_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _shaderName = LuaAPI.lua_tostring(L, 2);

                    WJUtils.SetShader( _go, _shaderName );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.SetShader!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CombineMeshCollidersToTarget_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.GameObject>(L, 2))
                {
                    UnityEngine.GameObject _source = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));

                    WJUtils.CombineMeshCollidersToTarget( _source, _target );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.CombineMeshCollidersToTarget!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowAwardDialog_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _message = LuaAPI.lua_tostring(L, 1);

                    WJUtils.ShowAwardDialog( _message );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ShowAwardDialog!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowForParentDialog_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 1))
                {
                    WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);

                    WJUtils.ShowForParentDialog( _callback );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.ShowForParentDialog!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsNetworkAvailable_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsNetworkAvailable();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsWifiNetworkAvailable_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsWifiNetworkAvailable();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_UmengEvent_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1))&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _eventId = LuaAPI.lua_tostring(L, 1);
                    string _label = LuaAPI.lua_tostring(L, 2);

                    WJUtils.UmengEvent( _eventId, _label );
                    return 0;
                }
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _eventId = LuaAPI.lua_tostring(L, 1);

                    WJUtils.UmengEvent( _eventId );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.UmengEvent!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LateUpdate_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.LateUpdate();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Md5_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)))
                {
                    string _text = LuaAPI.lua_tostring(L, 1);

                    string gen_ret = WJUtils.Md5( _text );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.Md5!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OpenHuaWeiGiftCode_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.OpenHuaWeiGiftCode();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowHuaweiSignInButton_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowHuaweiSignInButton();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HideHuaweiSignInButton_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.HideHuaweiSignInButton();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetOnOfferwallCallbackInvokeListCount_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_ret = WJUtils.GetOnOfferwallCallbackInvokeListCount();
                LuaAPI.xlua_pushinteger(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsOfferwallReady_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsOfferwallReady();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowOfferwall_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowOfferwall();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckOfferwallRewardOnStartup_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.CheckOfferwallRewardOnStartup();
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_setGDPRAdsConsent_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1))
                {
                    bool _consent = LuaAPI.lua_toboolean(L, 1);

                    WJUtils.setGDPRAdsConsent( _consent );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.setGDPRAdsConsent!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayUIImpactFeedback_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1))
                {
                    int _style = LuaAPI.xlua_tointeger(L, 1);

                    WJUtils.PlayUIImpactFeedback( _style );
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.PlayUIImpactFeedback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLocaleCountryCode_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetLocaleCountryCode();
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnInAppPurchaseRetrySuccess(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<string> gen_delegate = translator.GetDelegate<System.Action<string>>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action<string>!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnInAppPurchaseRetrySuccess += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnInAppPurchaseRetrySuccess -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnInAppPurchaseRetrySuccess!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnChartboostParentControlCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnChartboostParentControlCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnChartboostParentControlCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnChartboostParentControlCallback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_onInterstitialStart(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.onInterstitialStart += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.onInterstitialStart -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.onInterstitialStart!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_onInterstitialStop(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.onInterstitialStop += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.onInterstitialStop -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.onInterstitialStop!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_onInterstitialFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.onInterstitialFail += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.onInterstitialFail -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.onInterstitialFail!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_onAdsClick(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.onAdsClick += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.onAdsClick -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.onAdsClick!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnMoreGameButtonClickedCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnMoreGameButtonClickedCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnMoreGameButtonClickedCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnMoreGameButtonClickedCallback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnMoreGameDialogClickedCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnMoreGameDialogClickedCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnMoreGameDialogClickedCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnMoreGameDialogClickedCallback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnRateClickedCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnRateClickedCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnRateClickedCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnRateClickedCallback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnGetFreeRewardVideoCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<string, int> gen_delegate = translator.GetDelegate<System.Action<string, int>>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action<string, int>!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnGetFreeRewardVideoCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnGetFreeRewardVideoCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnGetFreeRewardVideoCallback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnGetFreeRewardVideoClose(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<string, int> gen_delegate = translator.GetDelegate<System.Action<string, int>>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action<string, int>!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnGetFreeRewardVideoClose += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnGetFreeRewardVideoClose -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnGetFreeRewardVideoClose!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnGetFreeRewardVideoStart(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<string, int> gen_delegate = translator.GetDelegate<System.Action<string, int>>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action<string, int>!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnGetFreeRewardVideoStart += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnGetFreeRewardVideoStart -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnGetFreeRewardVideoStart!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnOfferwallCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<int> gen_delegate = translator.GetDelegate<System.Action<int>>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action<int>!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnOfferwallCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnOfferwallCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnOfferwallCallback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnShowGDPRDialog(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnShowGDPRDialog += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnShowGDPRDialog -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnShowGDPRDialog!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnShareResultCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<int> gen_delegate = translator.GetDelegate<System.Action<int>>(L, 2);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#2 need System.Action<int>!");
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+")) {
                    WJUtils.OnShareResultCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-")) {
                    WJUtils.OnShareResultCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to WJUtils.OnShareResultCallback!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SharedInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, WJUtils.SharedInstance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_s_started(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, WJUtils.s_started);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_s_removeAdsByPurchaseAnything(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, WJUtils.s_removeAdsByPurchaseAnything);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_OnSubscription(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, WJUtils.OnSubscription);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_OnIapFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, WJUtils.OnIapFail);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_OnHuaWeiGiftCodeSuccessed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, WJUtils.OnHuaWeiGiftCodeSuccessed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_s_started(RealStatePtr L)
        {
            try {
                WJUtils.s_started = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_s_removeAdsByPurchaseAnything(RealStatePtr L)
        {
            try {
                WJUtils.s_removeAdsByPurchaseAnything = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_OnSubscription(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnSubscription = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_OnIapFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnIapFail = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_OnHuaWeiGiftCodeSuccessed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnHuaWeiGiftCodeSuccessed = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
