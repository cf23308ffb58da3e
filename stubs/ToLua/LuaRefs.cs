// Stand-in for ToLua's LuaBaseRef, LuaFunction, LuaTable and LuaDelegate (registry references).
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        public int reference;
        protected LuaState luaState;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        public LuaState GetLuaState() { return luaState; }

        public bool IsAlive { get { return luaState != null && luaState.lua != null && reference != 0; } }

        internal void Push(IntPtr L)
        {
            Lua.FromIntPtr(L).RawGetInteger((int)LuaRegistry.Index, reference);
        }

        public virtual void Dispose()
        {
            if (IsAlive) luaState.ReleaseRef(this);
            reference = 0;
            GC.SuppressFinalize(this);
        }

        ~LuaBaseRef()
        {
            if (reference != 0 && luaState != null) luaState.RefCollected(reference);
        }

        public override bool Equals(object o)
        {
            LuaBaseRef r = o as LuaBaseRef;
            return r != null && r.reference == reference && r.luaState == luaState;
        }

        public override int GetHashCode() { return reference; }
    }

    /// <summary>
    /// ToLua's LuaFunction also offers the BeginPCall, Push, PCall, EndPCall sequence and typed
    /// Invoke calls. This stub offers only Call, which returns every result as an object array.
    /// </summary>
    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        /// <summary>Calls the function under pcall; a Lua error comes back as a LuaException.</summary>
        public object[] Call(params object[] args)
        {
            if (!IsAlive) throw new LuaException("the Lua function was disposed");
            luaState.ReleaseCollected();
            Lua lua = luaState.lua;
            int top = lua.GetTop();
            Push(luaState.L);
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++) ToLua.PushVarObject(luaState.L, args[i]);
            try
            {
                luaState.PCall(n, -1);
            }
            catch
            {
                lua.SetTop(top);
                throw;
            }
            return luaState.PopResults(top);
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        /// <summary>
        /// Only string keys are accepted here, while ToLua's LuaTable also has an integer indexer.
        /// </summary>
        public object this[string key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        object Get(object key)
        {
            Lua lua = luaState.lua;
            int top = lua.GetTop();
            Push(luaState.L);
            ToLua.PushVarObject(luaState.L, key);
            luaState.ProtectedHelper("index", 2, 1);
            object o = ToLua.ToVarObject(luaState.L, -1);
            lua.SetTop(top);
            return o;
        }

        void Set(object key, object value)
        {
            Lua lua = luaState.lua;
            int top = lua.GetTop();
            Push(luaState.L);
            ToLua.PushVarObject(luaState.L, key);
            ToLua.PushVarObject(luaState.L, value);
            luaState.ProtectedHelper("newindex", 3, 0);
            lua.SetTop(top);
        }

        /// <summary>The function at key (through metatables), or null.</summary>
        public LuaFunction GetLuaFunction(string name)
        {
            return Get(name) as LuaFunction;
        }
    }

    /// <summary>The target of a C# delegate made from a Lua function (DelegateFactory's *_Event classes).</summary>
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;
        public MethodInfo method = null;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        /// <summary>Calls the function with the delegate's arguments (self first when bound).</summary>
        protected object[] Run(bool withSelf, params object[] args)
        {
            if (!withSelf) return func.Call(args);
            object[] a = new object[args.Length + 1];
            a[0] = self;
            Array.Copy(args, 0, a, 1, args.Length);
            return func.Call(a);
        }

        protected R Ret<R>(object[] r)
        {
            return LuaMisc.ConvertTo<R>(r != null && r.Length > 0 ? r[0] : null);
        }

        public override bool Equals(object o)
        {
            LuaDelegate d = o as LuaDelegate;
            return d != null && Equals(func, d.func) && Equals(self, d.self);
        }

        public override int GetHashCode()
        {
            return (func == null ? 0 : func.GetHashCode()) ^ (self == null ? 0 : self.GetHashCode());
        }
    }
}
