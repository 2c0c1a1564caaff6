// Stands in for xLua's LuaEnv, LuaTable and LuaFunction: a Lua 5.4 state (KeraLua) with the CS
// root, and C# handles on Lua tables and functions. Every call into Lua is protected: a Lua error
// comes back as a LuaException.
using System;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        internal KLua state;
        internal ObjectTranslator translator;
        LuaTable global;

        public LuaEnv()
        {
            state = new KLua(true);
            translator = new ObjectTranslator(this, state);
            ObjectTranslatorPool.Instance.Add(state.Handle, translator);
            translator.Init(state);
        }

        public LuaTable Global
        {
            get
            {
                if (global == null)
                {
                    state.RawGetInteger(LuaRegistry.Index, (long)LuaRegistryIndex.Globals);
                    global = new LuaTable(state.Ref(LuaRegistry.Index), this);
                }
                return global;
            }
        }

        public LuaTable NewTable()
        {
            state.NewTable();
            return new LuaTable(state.Ref(LuaRegistry.Index), this);
        }

        /// <summary>Runs the chunk (with env as its _ENV when given) and returns its results.</summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            KLua s = translator.CurrentState();
            int top = s.GetTop();
            translator.PushRef(s, translator.tracebackRef);
            if (s.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != LuaStatus.OK)
            {
                string msg = XLua.LuaDLL.Lua.lua_tostring(s.Handle, -1);
                s.SetTop(top);
                throw new LuaException(msg);
            }
            if (env != null)
            {
                translator.PushRef(s, env.reference);
                s.SetUpValue(-2, 1);
            }
            // Like xLua, a chunk that returns nothing gives null, not an empty array.
            object[] res = translator.PCall(s, top, 0, null);
            return res.Length == 0 ? null : res;
        }

        public void Tick()
        {
            // Runs one incremental collection step. xLua's Tick instead releases the references
            // that C# handles dropped, and it does not step the collector.
            state.GarbageCollector(LuaGC.Step, 0);
        }

        public void GC()
        {
            state.GarbageCollector(LuaGC.Collect, 0);
        }

        public void Dispose()
        {
            if (state == null)
                return;
            // Closes the state even while delegates made from Lua functions are still alive.
            // xLua's Dispose throws an InvalidOperationException in that case.
            ObjectTranslatorPool.Instance.Remove(state.Handle);
            state.Close();
            state = null;
        }
    }

    public abstract class LuaBase : IDisposable
    {
        internal int reference;
        internal LuaEnv luaEnv;

        internal LuaBase(int reference, LuaEnv luaEnv)
        {
            this.reference = reference;
            this.luaEnv = luaEnv;
        }

        /// <summary>Releases the C# reference only; Lua keeps the value while Lua refers to it.</summary>
        public void Dispose()
        {
            // There is no finalizer here, so a handle that is never disposed keeps its registry
            // slot until the state closes. xLua's LuaBase finalizer queues that release for Tick.
            if (luaEnv.state != null && reference != 0)
                luaEnv.state.Unref(LuaRegistry.Index, reference);
            reference = 0;
        }
    }

    public class LuaTable : LuaBase
    {
        internal LuaTable(int reference, LuaEnv luaEnv) : base(reference, luaEnv)
        {
        }

        public T Get<T>(string key)
        {
            T value;
            Get(key, out value);
            return value;
        }

        /// <summary>t[key] (metatables followed) converted to T; a function becomes a delegate; missing gives default.</summary>
        public void Get<T>(string key, out T value)
        {
            ObjectTranslator translator = luaEnv.translator;
            KLua s = translator.CurrentState();
            int top = s.GetTop();
            translator.PushRef(s, translator.tracebackRef);
            translator.PushRef(s, translator.getRef);
            translator.PushRef(s, reference);
            XLua.LuaDLL.Lua.lua_pushstring(s.Handle, key);
            object[] res = translator.PCall(s, top, 2, typeof(T));
            value = res.Length == 0 || res[0] == null ? default(T) : (T)res[0];
        }

        public void Set(string key, object value)
        {
            ObjectTranslator translator = luaEnv.translator;
            KLua s = translator.CurrentState();
            int top = s.GetTop();
            translator.PushRef(s, translator.tracebackRef);
            translator.PushRef(s, translator.setRef);
            translator.PushRef(s, reference);
            XLua.LuaDLL.Lua.lua_pushstring(s.Handle, key);
            translator.Push(s, value);
            translator.PCall(s, top, 3, null);
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            KLua s = luaEnv.translator.CurrentState();
            luaEnv.translator.PushRef(s, reference);
            luaEnv.translator.PushRef(s, metaTable.reference);
            s.SetMetaTable(-2);
            s.Pop(1);
        }
    }

    public class LuaFunction : LuaBase
    {
        internal LuaFunction(int reference, LuaEnv luaEnv) : base(reference, luaEnv)
        {
        }

        public object[] Call(params object[] args)
        {
            // A function that returns nothing gives an empty array here, while xLua's Call gives
            // null, as DoString does.
            return (object[])Invoke(args, null);
        }

        // Body of every delegate made from this function (ObjectTranslator.GetDelegate): the first
        // result converted to the delegate's return type.
        internal object Invoke(object[] args, Type returnType)
        {
            ObjectTranslator translator = luaEnv.translator;
            KLua s = translator.CurrentState();
            int top = s.GetTop();
            translator.PushRef(s, translator.tracebackRef);
            translator.PushRef(s, reference);
            args = args ?? new object[0];
            foreach (object arg in args)
                translator.Push(s, arg);
            object[] res = translator.PCall(s, top, args.Length, returnType == typeof(void) ? null : returnType);
            if (returnType == null)
                return res;
            if (returnType == typeof(void))
                return null;
            if (res.Length > 0 && res[0] != null)
                return res[0];
            return returnType.IsValueType ? Activator.CreateInstance(returnType) : null;
        }
    }
}
