// Stands in for xLua's Utils: the registration calls a generated binding's __Register makes.
// While an object or a class is registered, three tables sit on top of the stack: methods (or the
// class table) at -3, getters at -2, setters at -1; End*Register hands them to the translator.
using System;
using XLua.LuaDLL;
using KLua = KeraLua.Lua;

namespace XLua
{
    /// <summary>
    /// Stands in for xLua's registration calls. It ignores meta_count and type_id, and pushes only
    /// the three tables, leaving out the type metatable that xLua also creates.
    /// </summary>
    public static class Utils
    {
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            KLua s = KLua.FromIntPtr(L);
            s.CreateTable(0, method_count);
            s.CreateTable(0, getter_count);
            s.CreateTable(0, setter_count);
        }

        /// <summary>
        /// xLua builds the __index and __newindex closures from csIndexer, csNewIndexer, baseTypes,
        /// arrayTypes and arrayIndexer; this stub ignores them all.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type[] baseTypes, Type[] arrayTypes, lua_CSFunction arrayIndexer)
        {
            KLua s = KLua.FromIntPtr(L);
            ObjectTranslator.TypeInfo info = translator.Info(s, type);
            info.setters = s.Ref(KeraLua.LuaRegistry.Index);
            info.getters = s.Ref(KeraLua.LuaRegistry.Index);
            info.methods = s.Ref(KeraLua.LuaRegistry.Index);
        }

        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            KLua s = KLua.FromIntPtr(L);
            ObjectTranslator.TypeInfo info = ObjectTranslatorPool.Instance.Find(L).Info(s, type);
            info.creator = creator;
            s.RawGetInteger(KeraLua.LuaRegistry.Index, info.cls);
            s.CreateTable(0, static_getter_count);
            s.CreateTable(0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            KLua s = KLua.FromIntPtr(L);
            ObjectTranslator.TypeInfo info = translator.Info(s, type);
            info.clsSetters = s.Ref(KeraLua.LuaRegistry.Index);
            info.clsGetters = s.Ref(KeraLua.LuaRegistry.Index);
            s.Pop(1);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            KLua s = KLua.FromIntPtr(L);
            idx = s.AbsIndex(idx);
            Lua.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushFunction(s, func);
            s.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            KLua s = KLua.FromIntPtr(L);
            idx = s.AbsIndex(idx);
            Lua.lua_pushstring(L, name);
            translator.Push(L, obj);
            s.RawSet(idx);
        }
    }
}
