// Stands in for xLua's ObjectTranslator and ObjectTranslatorPool: C# values in Lua and back, the
// CS root, the generated bindings and reflection for every type without one.
//
// Registering a binding: ObjectTranslator.DelayWrapLoader(Type type, Action<IntPtr> loader), one
// static type -> loader map shared by every LuaEnv, e.g.
//     ObjectTranslator.DelayWrapLoader(typeof(GameUtils), XLua.CSObjectWrap.GameUtilsWrap.__Register);
// The loader runs the first time Lua reaches the type: CS.<Namespace>.<Name> (CS.<Name> in the global
// namespace), or an object of the type or of a type derived from it. Its registered members come
// first (base types' bindings next); every other public member is reached by reflection.
//
// In Lua: a class object is one userdata per object; a struct (Vector3, Color, DateTime, RaycastHit...)
// is a boxed copy whose fields read and write as v.x; enums and numbers are numbers; strings, bools,
// LuaTable and LuaFunction are themselves. A Lua function becomes a delegate of any type, one per
// function and type, so event "-" removes what "+" added. Events: obj:Event("+"/"-", fn), static
// CS.T.Event("+"/"-", fn). List<T> and arrays index from 0 (list[0]); a Lua array converts to a
// List<T> or T[] parameter, a table with fields to a struct. typeof(CS.T) gives the System.Type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using XLua.LuaDLL;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static ObjectTranslatorPool Instance { get; } = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        // L may be a coroutine of the state: the key is the state's main thread.
        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator translator;
            translators.TryGetValue(KLua.FromIntPtr(L).MainThread.Handle, out translator);
            return translator;
        }

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            translators.Remove(L);
        }
    }

    public class ObjectTranslator
    {
        const string Bootstrap = @"
local ERR = ...
local error, select, setmetatable = error, select, setmetatable
local function pass(...)
  if ... == ERR then error(select(2, ...), 2) end
  return ...
end
local M = {}
function M.wrap(f) return function(...) return pass(f(...)) end end
function M.objmeta(meta, wraps, rindex, rnewindex)
  local n = #wraps
  meta.__index = function(o, k)
    for i = 1, n do
      local w = wraps[i]
      local v = w[1][k]
      if v ~= nil then return v end
      v = w[2][k]
      if v ~= nil then return v(o) end
    end
    return rindex(o, k)
  end
  meta.__newindex = function(o, k, v)
    for i = 1, n do
      local set = wraps[i][3][k]
      if set ~= nil then return set(o, v) end
    end
    return rnewindex(o, k, v)
  end
end
function M.clsmeta(cls, getters, setters, call, sindex, snewindex)
  getters = getters or {}
  setters = setters or {}
  setmetatable(cls, {
    __index = function(c, k)
      local g = getters[k]
      if g ~= nil then return g() end
      return sindex(c, k)
    end,
    __newindex = function(c, k, v)
      local set = setters[k]
      if set ~= nil then return set(v) end
      return snewindex(c, k, v)
    end,
    __call = call })
end
function M.get(t, k) return t[k] end
function M.set(t, k, v) t[k] = v end
function M.traceback(m) return debug.traceback(tostring(m), 2) end
return M
";

        static readonly Dictionary<Type, Action<IntPtr>> loaders = new Dictionary<Type, Action<IntPtr>>();
        // First result of a function that failed; the Lua-side wrapper then raises the message after it.
        static readonly IntPtr errorMark = Marshal.AllocHGlobal(1);
        static readonly MethodInfo invokeFunction = typeof(LuaFunction).GetMethod("Invoke", BindingFlags.NonPublic | BindingFlags.Instance);
        [ThreadStatic] static ObjectTranslator runningTranslator;
        [ThreadStatic] static IntPtr runningL;

        public static void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            // xLua keeps this map in each ObjectTranslator and fills it again for every new env.
            // Here one registration serves every env, and registering a type a second time
            // replaces its loader.
            loaders[type] = loader;
        }

        internal class TypeInfo
        {
            public int cls, methods, getters, setters, clsGetters, clsSetters, meta;
            public lua_CSFunction creator;
            public bool ready;
        }

        class Member
        {
            public FieldInfo field;
            public PropertyInfo property;
            public int function;
        }

        readonly LuaEnv env;
        readonly KLua state;
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        int lastId;
        readonly Dictionary<Type, TypeInfo> types = new Dictionary<Type, TypeInfo>();
        readonly Dictionary<IntPtr, Type> classTypes = new Dictionary<IntPtr, Type>();
        readonly Dictionary<IntPtr, string> namespaces = new Dictionary<IntPtr, string>();
        readonly HashSet<IntPtr> metas = new HashSet<IntPtr>();
        readonly Dictionary<(Type, string, bool), Member> members = new Dictionary<(Type, string, bool), Member>();
        readonly Dictionary<(IntPtr, Type), Delegate> delegates = new Dictionary<(IntPtr, Type), Delegate>();
        readonly Dictionary<Delegate, LuaFunction> delegateFunctions = new Dictionary<Delegate, LuaFunction>(ReferenceEqualityComparer.Instance);
        readonly List<Delegate> rooted = new List<Delegate>();
        readonly Dictionary<string, int> operators = new Dictionary<string, int>();
        internal int tracebackRef, getRef, setRef;
        int wrapRef, objMetaRef, clsMetaRef, cacheRef, csMetaRef, genericMetaRef;
        int objIndexRef, objNewIndexRef, clsIndexRef, clsNewIndexRef, clsCallRef, gcRef, eqRef, toStringRef, callRef;

        internal ObjectTranslator(LuaEnv env, KLua state)
        {
            this.env = env;
            this.state = state;
        }

        internal void Init(KLua s)
        {
            s.LoadBuffer(Encoding.UTF8.GetBytes(Bootstrap), "=xlua");
            s.PushLightUserData(errorMark);
            Call(s, 1, 1);
            wrapRef = FieldRef(s, "wrap");
            objMetaRef = FieldRef(s, "objmeta");
            clsMetaRef = FieldRef(s, "clsmeta");
            getRef = FieldRef(s, "get");
            setRef = FieldRef(s, "set");
            tracebackRef = FieldRef(s, "traceback");
            s.Pop(1);

            s.NewTable();
            s.NewTable();
            s.PushString("v");
            s.SetField(-2, "__mode");
            s.SetMetaTable(-2);
            cacheRef = s.Ref(LuaRegistry.Index);

            KeraLua.LuaFunction gc = Gc;
            rooted.Add(gc);
            s.PushCFunction(gc);
            gcRef = s.Ref(LuaRegistry.Index);
            objIndexRef = Fn(s, ObjIndex);
            objNewIndexRef = Fn(s, ObjNewIndex);
            clsIndexRef = Fn(s, ClsIndex);
            clsNewIndexRef = Fn(s, ClsNewIndex);
            clsCallRef = Fn(s, ClsCall);
            eqRef = Fn(s, Eq);
            toStringRef = Fn(s, ToStringMeta);
            callRef = Fn(s, CallDelegate);
            // Only these five operators are mapped. xLua also maps comparisons and modulus
            // (op_LessThan to __lt, op_Modulus to __mod and others), so a < b on two C# objects
            // raises a Lua comparison error here.
            foreach (string[] op in new[] { new[] { "__add", "op_Addition" }, new[] { "__sub", "op_Subtraction" }, new[] { "__mul", "op_Multiply" }, new[] { "__div", "op_Division" }, new[] { "__unm", "op_UnaryNegation" } })
                operators[op[0]] = Fn(s, L => Operator(L, op[1]));

            s.NewTable();
            PushFunction(s, CsIndex);
            s.SetField(-2, "__index");
            csMetaRef = s.Ref(LuaRegistry.Index);
            s.NewTable();
            PushFunction(s, GenericCall);
            s.SetField(-2, "__call");
            genericMetaRef = s.Ref(LuaRegistry.Index);

            s.NewTable();
            namespaces[s.ToPointer(-1)] = "";
            PushRef(s, csMetaRef);
            s.SetMetaTable(-2);
            s.SetGlobal("CS");
            PushFunction(s, Typeof);
            s.SetGlobal("typeof");
        }

        int FieldRef(KLua s, string name)
        {
            s.GetField(-1, name);
            return s.Ref(LuaRegistry.Index);
        }

        int Fn(KLua s, lua_CSFunction f)
        {
            PushFunction(s, f);
            return s.Ref(LuaRegistry.Index);
        }

        internal void PushRef(KLua s, int reference)
        {
            s.RawGetInteger(LuaRegistry.Index, reference);
        }

        void PushRefOrNil(KLua s, int reference)
        {
            if (reference == 0)
                s.PushNil();
            else
                PushRef(s, reference);
        }

        void Call(KLua s, int nargs, int nresults)
        {
            if (s.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string msg = LuaAPI.lua_tostring(s.Handle, -1);
                s.Pop(1);
                throw new LuaException(msg);
            }
        }

        // The state a call into Lua runs on: the running coroutine while Lua calls C#, else the main one.
        // Once the env is disposed, a call through a table or function it handed out throws instead.
        internal KLua CurrentState()
        {
            if (env.state == null)
                throw new ObjectDisposedException("LuaEnv");
            return runningTranslator == this ? KLua.FromIntPtr(runningL) : state;
        }

        // Calls the function at top + 2 (a traceback handler at top + 1) with nargs arguments above it.
        internal object[] PCall(KLua s, int top, int nargs, Type firstType)
        {
            try
            {
                if (s.PCall(nargs, -1, top + 1) != LuaStatus.OK)
                    throw new LuaException(LuaAPI.lua_tostring(s.Handle, -1) ?? "error object is not a string");
                object[] res = new object[s.GetTop() - top - 1];
                for (int i = 0; i < res.Length; i++)
                    res[i] = ToCS(s, top + 2 + i, i == 0 && firstType != null ? firstType : typeof(object));
                return res;
            }
            finally
            {
                s.SetTop(top);
            }
        }

        // Every C# function goes to Lua behind this adapter and the Lua-side wrapper (M.wrap).
        internal void PushFunction(KLua s, lua_CSFunction fn)
        {
            KeraLua.LuaFunction adapter = L =>
            {
                ObjectTranslator outerTranslator = runningTranslator;
                IntPtr outerL = runningL;
                runningTranslator = this;
                runningL = L;
                LuaAPI.pendingError = null;
                int n = 0;
                try
                {
                    n = fn(L);
                }
                catch (Exception e)
                {
                    // The Lua error carries only the message of the innermost exception. xLua's
                    // wrappers append the whole exception, so there the text also holds its type
                    // and stack trace.
                    LuaAPI.pendingError = "c# exception:" + Inner(e).Message;
                }
                finally
                {
                    runningTranslator = outerTranslator;
                    runningL = outerL;
                }
                string error = LuaAPI.pendingError;
                if (error == null)
                    return n;
                LuaAPI.pendingError = null;
                KLua ls = KLua.FromIntPtr(L);
                ls.SetTop(0);
                ls.PushLightUserData(errorMark);
                LuaAPI.lua_pushstring(L, error);
                return 2;
            };
            rooted.Add(adapter);
            PushRef(s, wrapRef);
            s.PushCFunction(adapter);
            Call(s, 1, 1);
        }

        static Exception Inner(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            return e;
        }

        // ---- types: class tables and object metatables ----

        internal TypeInfo Info(KLua s, Type t)
        {
            TypeInfo info;
            if (types.TryGetValue(t, out info))
                return info;
            info = new TypeInfo();
            s.NewTable();
            classTypes[s.ToPointer(-1)] = t;
            info.cls = s.Ref(LuaRegistry.Index);
            types[t] = info;
            return info;
        }

        TypeInfo EnsureType(KLua s, Type t)
        {
            TypeInfo info = Info(s, t);
            if (info.ready)
                return info;
            info.ready = true;
            Action<IntPtr> loader;
            if (loaders.TryGetValue(t, out loader))
                loader(s.Handle);
            PushRef(s, clsMetaRef);
            PushRef(s, info.cls);
            PushRefOrNil(s, info.clsGetters);
            PushRefOrNil(s, info.clsSetters);
            if (info.creator != null)
                PushFunction(s, info.creator);
            else
                PushRef(s, clsCallRef);
            PushRef(s, clsIndexRef);
            PushRef(s, clsNewIndexRef);
            Call(s, 6, 0);
            return info;
        }

        void PushMeta(KLua s, Type t)
        {
            TypeInfo info = EnsureType(s, t);
            if (info.meta != 0)
            {
                PushRef(s, info.meta);
                return;
            }
            s.NewTable();
            metas.Add(s.ToPointer(-1));
            s.NewTable();
            int n = 0;
            for (Type b = t; b != null; b = b.BaseType)
            {
                TypeInfo bi = EnsureType(s, b);
                if (bi.methods == 0)
                    continue;
                s.CreateTable(3, 0);
                PushRef(s, bi.methods);
                s.RawSetInteger(-2, 1);
                PushRef(s, bi.getters);
                s.RawSetInteger(-2, 2);
                PushRef(s, bi.setters);
                s.RawSetInteger(-2, 3);
                s.RawSetInteger(-2, ++n);
            }
            PushRef(s, objMetaRef);
            s.PushCopy(-3);
            s.PushCopy(-3);
            PushRef(s, objIndexRef);
            PushRef(s, objNewIndexRef);
            Call(s, 4, 0);
            s.Pop(1);
            SetField(s, "__gc", gcRef);
            SetField(s, "__eq", eqRef);
            SetField(s, "__tostring", toStringRef);
            foreach (KeyValuePair<string, int> op in operators)
                SetField(s, op.Key, op.Value);
            if (t.IsSubclassOf(typeof(Delegate)))
                SetField(s, "__call", callRef);
            s.PushCopy(-1);
            info.meta = s.Ref(LuaRegistry.Index);
        }

        void SetField(KLua s, string key, int reference)
        {
            PushRef(s, reference);
            s.SetField(-2, key);
        }

        // ---- C# -> Lua ----

        public void Push(IntPtr L, object o)
        {
            Push(KLua.FromIntPtr(L), o);
        }

        public void PushAny(IntPtr L, object o)
        {
            Push(KLua.FromIntPtr(L), o);
        }

        internal void Push(KLua s, object o)
        {
            switch (o)
            {
                case null:
                    s.PushNil();
                    return;
                case string str:
                    LuaAPI.lua_pushstring(s.Handle, str);
                    return;
                case bool b:
                    s.PushBoolean(b);
                    return;
                // Enums go to Lua as plain integers here. xLua pushes an enum as a cached userdata
                // of its enum type, so in xLua an enum value is not a Lua number.
                case Enum:
                case int or long or short or sbyte or byte or ushort or uint or char:
                    s.PushInteger(Convert.ToInt64(o));
                    return;
                case ulong u:
                    s.PushInteger((long)u);
                    return;
                case float or double or decimal:
                    s.PushNumber(Convert.ToDouble(o));
                    return;
                case IntPtr p:
                    s.PushLightUserData(p);
                    return;
                case LuaBase lb:
                    PushRef(s, lb.reference);
                    return;
            }
            if (o is UnityEngine.Object uo && uo == null)
            {
                s.PushNil();
                return;
            }
            LuaFunction f;
            if (o is Delegate d && delegateFunctions.TryGetValue(d, out f))
            {
                PushRef(s, f.reference);
                return;
            }
            PushObject(s, o);
        }

        void PushObject(KLua s, object o)
        {
            bool byRef = !o.GetType().IsValueType;
            int id;
            if (byRef && objectIds.TryGetValue(o, out id))
            {
                PushRef(s, cacheRef);
                if (s.RawGetInteger(-1, id) != LuaType.Nil)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            id = ++lastId;
            objects[id] = o;
            if (byRef)
                objectIds[o] = id;
            Marshal.WriteInt32(s.NewUserData(sizeof(int)), id);
            PushMeta(s, o.GetType());
            s.SetMetaTable(-2);
            if (byRef)
            {
                PushRef(s, cacheRef);
                s.PushCopy(-2);
                s.RawSetInteger(-2, id);
                s.Pop(1);
            }
        }

        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v)
        {
            Push(L, v);
        }

        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 v)
        {
            Push(L, v);
        }

        public void PushUnityEngineVector4(IntPtr L, UnityEngine.Vector4 v)
        {
            Push(L, v);
        }

        public void PushUnityEngineColor(IntPtr L, UnityEngine.Color c)
        {
            Push(L, c);
        }

        // DG.Tweening.Ease; generic so that it does not wait for the DOTween stand-in.
        public void PushDGTweeningEase<TEase>(IntPtr L, TEase ease) where TEase : struct, Enum
        {
            Push(L, ease);
        }

        // Writes a changed struct back into the Lua value it came from (a boxed copy or a table).
        public void UpdateUnityEngineColor(IntPtr L, int index, UnityEngine.Color c)
        {
            KLua s = KLua.FromIntPtr(L);
            index = s.AbsIndex(index);
            if (GetCSObj(s, index) is UnityEngine.Color)
                objects[Marshal.ReadInt32(s.ToUserData(index))] = c;
            else if (s.Type(index) == LuaType.Table)
            {
                foreach (FieldInfo field in typeof(UnityEngine.Color).GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    LuaAPI.lua_pushstring(L, field.Name);
                    Push(s, field.GetValue(c));
                    s.RawSet(index);
                }
            }
        }

        // __gc of every object userdata: Lua no longer holds it.
        int Gc(IntPtr L)
        {
            try
            {
                int id = Marshal.ReadInt32(KLua.FromIntPtr(L).ToUserData(1));
                object o;
                int current;
                if (objects.Remove(id, out o) && !o.GetType().IsValueType && objectIds.TryGetValue(o, out current) && current == id)
                    objectIds.Remove(o);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        // ---- Lua -> C# ----

        internal object GetCSObj(KLua s, int idx)
        {
            if (s.Type(idx) != LuaType.UserData || !s.GetMetaTable(idx))
                return null;
            bool ours = metas.Contains(s.ToPointer(-1));
            s.Pop(1);
            object o = null;
            if (ours)
                objects.TryGetValue(Marshal.ReadInt32(s.ToUserData(idx)), out o);
            return o;
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            return GetCSObj(KLua.FromIntPtr(L), index);
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            return ToCS(KLua.FromIntPtr(L), index, type);
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = ToCS(KLua.FromIntPtr(L), index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T[] GetParams<T>(IntPtr L, int index)
        {
            T[] result = new T[Math.Max(0, LuaAPI.lua_gettop(L) - index + 1)];
            for (int i = 0; i < result.Length; i++)
                Get(L, index + i, out result[i]);
            return result;
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(KLua.FromIntPtr(L), index, typeof(T), false);
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetDelegate(KLua.FromIntPtr(L), index, typeof(T)) as T;
        }

        static bool IsIntegral(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(uint) || t == typeof(ulong) || t == typeof(ushort);
        }

        static Type ListElement(Type t)
        {
            if (t.IsArray)
                return t.GetElementType();
            if (t.IsGenericType && !t.IsInterface && typeof(IList).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                return t.GetGenericArguments()[0];
            return null;
        }

        // strict: a fractional number does not fit an integer parameter (first round of overload choice).
        bool Assignable(KLua s, int idx, Type t, bool strict)
        {
            if (t.IsByRef)
                t = t.GetElementType();
            if (t == typeof(object))
                return true;
            LuaType type = s.Type(idx);
            if (type == LuaType.None || type == LuaType.Nil)
                return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            t = Nullable.GetUnderlyingType(t) ?? t;
            switch (type)
            {
                case LuaType.Boolean:
                    return t == typeof(bool);
                case LuaType.Number:
                    return t.IsEnum || t == typeof(float) || t == typeof(double) || t == typeof(decimal) || (IsIntegral(t) && (!strict || s.IsInteger(idx)));
                case LuaType.String:
                    return t == typeof(string);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || t.IsSubclassOf(typeof(MulticastDelegate));
                case LuaType.Table:
                    return t == typeof(LuaTable) || (t == typeof(Type) && classTypes.ContainsKey(s.ToPointer(idx))) || ListElement(t) != null || (t.IsValueType && !t.IsPrimitive && !t.IsEnum);
                case LuaType.UserData:
                    return t.IsInstanceOfType(GetCSObj(s, idx));
                case LuaType.LightUserData:
                    return t == typeof(IntPtr);
            }
            return false;
        }

        internal object ToCS(KLua s, int idx, Type t)
        {
            if (t.IsByRef)
                t = t.GetElementType();
            t = Nullable.GetUnderlyingType(t) ?? t;
            switch (s.Type(idx))
            {
                case LuaType.Boolean:
                    return s.ToBoolean(idx);
                case LuaType.Number:
                    if (t.IsEnum)
                        return Enum.ToObject(t, LuaAPI.lua_toint64(s.Handle, idx));
                    if (t == typeof(float))
                        return (float)s.ToNumber(idx);
                    if (t == typeof(decimal))
                        return (decimal)s.ToNumber(idx);
                    if (IsIntegral(t))
                        return Convert.ChangeType(LuaAPI.lua_toint64(s.Handle, idx), t);
                    if (t == typeof(object) && s.IsInteger(idx))
                        return s.ToInteger(idx);
                    return s.ToNumber(idx);
                case LuaType.String:
                    return LuaAPI.lua_tostring(s.Handle, idx);
                case LuaType.Table:
                    return TableToCS(s, s.AbsIndex(idx), t);
                case LuaType.Function:
                    if (t.IsSubclassOf(typeof(MulticastDelegate)))
                        return GetDelegate(s, idx, t);
                    s.PushCopy(idx);
                    return new LuaFunction(s.Ref(LuaRegistry.Index), env);
                case LuaType.UserData:
                    return GetCSObj(s, idx);
                case LuaType.LightUserData:
                    return s.ToUserData(idx);
            }
            return null;
        }

        object TableToCS(KLua s, int idx, Type t)
        {
            Type classType;
            if (t == typeof(Type) && classTypes.TryGetValue(s.ToPointer(idx), out classType))
                return classType;
            Type element = ListElement(t);
            if (element != null)
            {
                int n = (int)s.RawLen(idx);
                IList list = t.IsArray ? Array.CreateInstance(element, n) : (IList)Activator.CreateInstance(t);
                for (int i = 1; i <= n; i++)
                {
                    s.RawGetInteger(idx, i);
                    object v = ToCS(s, -1, element);
                    s.Pop(1);
                    if (t.IsArray)
                        list[i - 1] = v;
                    else
                        list.Add(v);
                }
                return list;
            }
            if (t.IsValueType && !t.IsPrimitive && !t.IsEnum)
            {
                object o = Activator.CreateInstance(t);
                s.PushNil();
                while (s.Next(idx))
                {
                    Member m = s.Type(-2) == LuaType.String ? GetMember(s, t, LuaAPI.lua_tostring(s.Handle, -2), false) : null;
                    if (m != null && m.field != null)
                        m.field.SetValue(o, ToCS(s, -1, m.field.FieldType));
                    else if (m != null && m.property != null && m.property.CanWrite)
                        m.property.SetValue(o, ToCS(s, -1, m.property.PropertyType));
                    s.Pop(1);
                }
                return o;
            }
            s.PushCopy(idx);
            return new LuaTable(s.Ref(LuaRegistry.Index), env);
        }

        internal Delegate GetDelegate(KLua s, int idx, Type t)
        {
            if (s.Type(idx) == LuaType.UserData)
            {
                object o = GetCSObj(s, idx);
                return t.IsInstanceOfType(o) ? (Delegate)o : null;
            }
            if (s.Type(idx) != LuaType.Function)
                return null;
            (IntPtr, Type) key = (s.ToPointer(idx), t);
            Delegate d;
            if (delegates.TryGetValue(key, out d))
                return d;
            s.PushCopy(idx);
            LuaFunction f = new LuaFunction(s.Ref(LuaRegistry.Index), env);
            MethodInfo signature = t.GetMethod("Invoke");
            ParameterExpression[] ps = signature.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression body = Expression.Call(Expression.Constant(f), invokeFunction,
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(signature.ReturnType, typeof(Type)));
            if (signature.ReturnType != typeof(void))
                body = Expression.Convert(body, signature.ReturnType);
            d = Expression.Lambda(t, body, ps).Compile();
            delegates[key] = d;
            delegateFunctions[d] = f;
            return d;
        }

        // ---- reflection ----

        Member GetMember(KLua s, Type t, string name, bool isStatic)
        {
            (Type, string, bool) key = (t, name, isStatic);
            Member m;
            if (members.TryGetValue(key, out m))
                return m;
            MemberInfo[] found = t.GetMember(name, BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance));
            FieldInfo field = found.OfType<FieldInfo>().FirstOrDefault();
            PropertyInfo property = found.OfType<PropertyInfo>().FirstOrDefault(p => p.GetIndexParameters().Length == 0);
            MethodBase[] methods = found.OfType<MethodInfo>().Where(x => !x.ContainsGenericParameters).ToArray<MethodBase>();
            EventInfo ev = found.OfType<EventInfo>().FirstOrDefault();
            if (field != null || property != null)
                m = new Member { field = field, property = field == null ? property : null };
            else if (methods.Length > 0)
                m = new Member { function = Fn(s, L => CallMethod(L, methods, isStatic)) };
            else if (ev != null)
                m = new Member { function = Fn(s, L => Event(L, ev, isStatic)) };
            members[key] = m;
            return m;
        }

        int PushMember(KLua s, Member m, object target)
        {
            if (m == null)
                s.PushNil();
            else if (m.field != null)
                Push(s, m.field.GetValue(target));
            else if (m.property != null)
                Push(s, m.property.GetValue(target));
            else
                PushRef(s, m.function);
            return 1;
        }

        int SetMember(KLua s, Type t, object target, bool isStatic)
        {
            string name = s.Type(2) == LuaType.String ? LuaAPI.lua_tostring(s.Handle, 2) : null;
            Member m = name == null ? null : GetMember(s, t, name, isStatic);
            if (m != null && m.field != null && !m.field.IsInitOnly && !m.field.IsLiteral)
                m.field.SetValue(target, ToCS(s, 3, m.field.FieldType));
            else if (m != null && m.property != null && m.property.CanWrite)
                m.property.SetValue(target, ToCS(s, 3, m.property.PropertyType));
            else
                return LuaAPI.luaL_error(s.Handle, "cannot set " + t.Name + "." + name);
            return 0;
        }

        int ObjIndex(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            object o = GetCSObj(s, 1);
            if (o is IList list && s.Type(2) == LuaType.Number)
                Push(s, list[(int)LuaAPI.lua_toint64(L, 2)]);
            else if (s.Type(2) == LuaType.String)
                PushMember(s, GetMember(s, o.GetType(), LuaAPI.lua_tostring(L, 2), false), o);
            else
                s.PushNil();
            return 1;
        }

        int ObjNewIndex(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            object o = GetCSObj(s, 1);
            if (o is IList list && s.Type(2) == LuaType.Number)
            {
                list[(int)LuaAPI.lua_toint64(L, 2)] = ToCS(s, 3, ListElement(o.GetType()) ?? typeof(object));
                return 0;
            }
            return SetMember(s, o.GetType(), o, false);
        }

        int ClsIndex(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            Type t = classTypes[s.ToPointer(1)];
            string name = s.Type(2) == LuaType.String ? LuaAPI.lua_tostring(L, 2) : null;
            Member m = name == null ? null : GetMember(s, t, name, true);
            Type nested = m != null || name == null ? null : t.GetNestedType(name, BindingFlags.Public);
            if (nested == null)
                return PushMember(s, m, null);
            PushRef(s, EnsureType(s, nested).cls);
            s.PushCopy(2);
            s.PushCopy(-2);
            s.RawSet(1);
            return 1;
        }

        int ClsNewIndex(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            return SetMember(s, classTypes[s.ToPointer(1)], null, true);
        }

        int ClsCall(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            Type t = classTypes[s.ToPointer(1)];
            if (t.IsValueType && s.GetTop() == 1)
            {
                Push(s, Activator.CreateInstance(t));
                return 1;
            }
            return Invoke(s, t.GetConstructors(), 2, null, t.Name + " constructor");
        }

        int CallMethod(IntPtr L, MethodBase[] methods, bool isStatic)
        {
            KLua s = KLua.FromIntPtr(L);
            object target = isStatic ? null : GetCSObj(s, 1);
            if (!isStatic && !methods[0].DeclaringType.IsInstanceOfType(target))
                return LuaAPI.luaL_error(L, "call " + methods[0].Name + " on a C# object with ':'");
            return Invoke(s, methods, isStatic ? 1 : 2, target, methods[0].DeclaringType.Name + "." + methods[0].Name);
        }

        int Event(IntPtr L, EventInfo ev, bool isStatic)
        {
            KLua s = KLua.FromIntPtr(L);
            int op = isStatic ? 1 : 2;
            object target = isStatic ? null : GetCSObj(s, 1);
            Delegate d = GetDelegate(s, op + 1, ev.EventHandlerType);
            if (d != null && s.GetTop() == op + 1 && (isStatic || target != null))
            {
                if (LuaAPI.xlua_is_eq_str(L, op, "+"))
                {
                    ev.AddEventHandler(target, d);
                    return 0;
                }
                if (LuaAPI.xlua_is_eq_str(L, op, "-"))
                {
                    ev.RemoveEventHandler(target, d);
                    return 0;
                }
            }
            return LuaAPI.luaL_error(L, "invalid arguments to " + ev.DeclaringType.Name + "." + ev.Name + "!");
        }

        int CallDelegate(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            Delegate d = (Delegate)GetCSObj(s, 1);
            return Invoke(s, new MethodBase[] { d.GetType().GetMethod("Invoke") }, 2, d, d.GetType().Name);
        }

        int Operator(IntPtr L, string name)
        {
            KLua s = KLua.FromIntPtr(L);
            if (name == "op_UnaryNegation")
                s.SetTop(1);
            List<MethodBase> candidates = new List<MethodBase>();
            for (int i = 1; i <= s.GetTop(); i++)
            {
                object o = GetCSObj(s, i);
                if (o != null)
                    candidates.AddRange(o.GetType().GetMember(name, BindingFlags.Public | BindingFlags.Static).OfType<MethodInfo>());
            }
            return Invoke(s, candidates.ToArray(), 1, null, name);
        }

        int Eq(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            object a = GetCSObj(s, 1);
            s.PushBoolean(a != null && a.Equals(GetCSObj(s, 2)));
            return 1;
        }

        int ToStringMeta(IntPtr L)
        {
            object o = GetCSObj(KLua.FromIntPtr(L), 1);
            // Gives only ToString(), or an empty string when the object is not found. xLua appends
            // ": " and the hash code, and gives "<invalid c# object>" when it cannot find the
            // object.
            LuaAPI.lua_pushstring(L, (o == null ? null : o.ToString()) ?? "");
            return 1;
        }

        // Overload choice: the first method whose parameters take the arguments from start on, first
        // without defaults or params arrays, then with them. Returns the result, then ref/out values.
        int Invoke(KLua s, MethodBase[] methods, int start, object target, string what)
        {
            for (int round = 0; round < 2; round++)
            {
                foreach (MethodBase m in methods)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (!Matches(s, ps, start, round == 0))
                        continue;
                    object[] args = Arguments(s, ps, start);
                    object result;
                    try
                    {
                        result = m is ConstructorInfo c ? c.Invoke(args) : m.Invoke(target, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        throw;
                    }
                    int n = 0;
                    if (!(m is MethodInfo mi) || mi.ReturnType != typeof(void))
                    {
                        Push(s, result);
                        n++;
                    }
                    for (int i = 0; i < ps.Length; i++)
                    {
                        if (ps[i].ParameterType.IsByRef)
                        {
                            Push(s, args[i]);
                            n++;
                        }
                    }
                    return n;
                }
            }
            return LuaAPI.luaL_error(s.Handle, "invalid arguments to " + what + "!");
        }

        static bool IsParams(ParameterInfo p, int i, int count)
        {
            return i == count - 1 && p.ParameterType.IsArray && p.IsDefined(typeof(ParamArrayAttribute));
        }

        bool Matches(KLua s, ParameterInfo[] ps, int start, bool exact)
        {
            int top = s.GetTop();
            int idx = start;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                if (p.IsOut && p.ParameterType.IsByRef)
                    continue;
                if (IsParams(p, i, ps.Length) && !exact)
                {
                    for (; idx <= top; idx++)
                        if (!Assignable(s, idx, p.ParameterType.GetElementType(), false))
                            return false;
                    return true;
                }
                if (idx > top)
                {
                    if (exact || !p.IsOptional)
                        return false;
                    continue;
                }
                if (!Assignable(s, idx++, p.ParameterType, exact))
                    return false;
            }
            return idx > top;
        }

        object[] Arguments(KLua s, ParameterInfo[] ps, int start)
        {
            int top = s.GetTop();
            int idx = start;
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                object v = null;
                if (p.IsOut && p.ParameterType.IsByRef)
                    v = null;
                else if (IsParams(p, i, ps.Length) && !(idx == top && Assignable(s, idx, t, true)))
                {
                    Array rest = Array.CreateInstance(t.GetElementType(), Math.Max(0, top - idx + 1));
                    for (int j = 0; idx <= top; j++, idx++)
                        rest.SetValue(ToCS(s, idx, t.GetElementType()), j);
                    v = rest;
                }
                else if (idx > top)
                    v = p.HasDefaultValue ? p.DefaultValue : Type.Missing;
                else
                    v = ToCS(s, idx++, t);
                args[i] = v == null && t.IsValueType ? Activator.CreateInstance(t) : v;
            }
            return args;
        }

        // ---- the CS root, generic types and typeof ----

        int CsIndex(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            if (s.Type(2) != LuaType.String)
            {
                s.PushNil();
                return 1;
            }
            string path = namespaces[s.ToPointer(1)];
            string name = LuaAPI.lua_tostring(L, 2);
            string full = path.Length == 0 ? name : path + "." + name;
            Type t = TypeMap.Find(full);
            if (t != null)
                PushRef(s, EnsureType(s, t).cls);
            else if (TypeMap.IsGeneric(full) || TypeMap.IsNamespace(full))
            {
                s.NewTable();
                namespaces[s.ToPointer(-1)] = full;
                PushRef(s, TypeMap.IsGeneric(full) ? genericMetaRef : csMetaRef);
                s.SetMetaTable(-2);
            }
            else
            {
                s.PushNil();
                return 1;
            }
            s.PushCopy(2);
            s.PushCopy(-2);
            s.RawSet(1);
            return 1;
        }

        // CS.System.Collections.Generic.List(CS.UnityEngine.GameObject) gives the class of List<GameObject>.
        int GenericCall(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            string full = namespaces[s.ToPointer(1)];
            Type[] args = new Type[s.GetTop() - 1];
            for (int i = 0; i < args.Length; i++)
                args[i] = classTypes[s.ToPointer(i + 2)];
            Type definition = TypeMap.Find(full + "`" + args.Length);
            if (definition == null)
                return LuaAPI.luaL_error(L, "no generic type " + full + " with " + args.Length + " arguments");
            PushRef(s, EnsureType(s, definition.MakeGenericType(args)).cls);
            return 1;
        }

        int Typeof(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            Type t;
            if (s.Type(1) == LuaType.Table && classTypes.TryGetValue(s.ToPointer(1), out t))
                Push(s, t);
            else
                s.PushNil();
            return 1;
        }

        // Top-level types of every loaded assembly by full name; rebuilt when an assembly was loaded.
        static class TypeMap
        {
            static Dictionary<string, Type> types = new Dictionary<string, Type>();
            static HashSet<string> namespaces = new HashSet<string>();
            static HashSet<string> generics = new HashSet<string>();
            static int assemblyCount;

            static void Refresh()
            {
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (assemblies.Length == assemblyCount)
                    return;
                assemblyCount = assemblies.Length;
                foreach (Assembly a in assemblies)
                {
                    if (a.IsDynamic)
                        continue;
                    Type[] all;
                    try
                    {
                        all = a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        all = e.Types;
                    }
                    foreach (Type t in all)
                    {
                        if (t == null || t.IsNested)
                            continue;
                        Type old;
                        if (!types.TryGetValue(t.FullName, out old) || (!old.IsPublic && t.IsPublic))
                            types[t.FullName] = t;
                        int tick = t.FullName.IndexOf('`');
                        if (tick > 0)
                            generics.Add(t.FullName.Substring(0, tick));
                        for (string ns = t.Namespace; !string.IsNullOrEmpty(ns) && namespaces.Add(ns); ns = ns.Substring(0, Math.Max(0, ns.LastIndexOf('.'))))
                        {
                        }
                    }
                }
            }

            public static Type Find(string fullName)
            {
                Refresh();
                Type t;
                types.TryGetValue(fullName, out t);
                return t;
            }

            public static bool IsGeneric(string fullName)
            {
                Refresh();
                return generics.Contains(fullName);
            }

            public static bool IsNamespace(string fullName)
            {
                Refresh();
                return namespaces.Contains(fullName);
            }
        }
    }
}
