// Stand-in for the ToLua runtime's LuaState (on KeraLua): the VM, class registration, require, refs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        // Lua side of the registration: class tables, member lookup along the base chain, and the
        // wrapper that turns the error marker of a C# function into error() on the Lua side, so
        // no Lua error ever jumps through .NET frames.
        const string Prelude = @"
local tolua, gc, reflect = ...
local rawget, rawset, getmetatable, setmetatable, error, select = rawget, rawset, getmetatable, setmetatable, error, select
local ERR = {}
tolua.ERR = ERR
local function chk(...)
    local a, m = ...
    if a == ERR then error(m, 2) end
    return ...
end
function tolua.wrap(cf) return function(...) return chk(cf(...)) end end
local function lookup(c, obj, key)
    while c do
        local v = rawget(c, key)
        if v ~= nil then return true, v end
        local g = rawget(c, '.get')
        local f = g and g[key]
        if f then return true, f(obj) end
        c = rawget(c, '.base')
    end
    return false
end
local function setter(c, key)
    while c do
        local s = rawget(c, '.set')
        local f = s and s[key]
        if f then return f end
        c = rawget(c, '.base')
    end
end
local function inst_index(obj, key)
    local ok, v = lookup(getmetatable(obj), obj, key)
    if ok then return v end
    return chk(reflect(obj, key))
end
local function inst_newindex(obj, key, val)
    local f = setter(getmetatable(obj), key)
    if f then f(obj, val) return end
    chk(reflect(obj, key, val, true))
end
local static_meta = {
    __index = function(t, key)
        local ok, v = lookup(rawget(t, '.base'), t, key)
        if ok then return v end
        local ty = rawget(t, '.type')
        if ty then return chk(reflect(ty, key)) end
    end,
    __newindex = function(t, key, val)
        local f = setter(t, key)
        if f then f(t, val) elseif rawget(t, '.type') then chk(reflect(rawget(t, '.type'), key, val, true)) else rawset(t, key, val) end
    end,
    __call = function(t, ...) return t.New(...) end,
}
function tolua.newclass(name)
    local c = { ['.get'] = {}, ['.set'] = {}, ['.tolua'] = true, __name = name,
        __index = inst_index, __newindex = inst_newindex, __gc = gc }
    return setmetatable(c, static_meta)
end
function tolua.index(t, k) return t[k] end
function tolua.newindex(t, k, v) t[k] = v end
function tolua.traceback(m) return debug.traceback(tostring(m), 2) end
";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        // delegates handed to native code are kept alive here
        static readonly List<KeraLua.LuaFunction> rooted = new List<KeraLua.LuaFunction>();

        public Lua lua;
        public IntPtr L;
        internal int toluaRef, errRef, uboxRef, refMapRef;
        public List<string> searchPaths = new List<string>();
        public Func<string, byte[]> Loader;

        // object translator: id <-> object; the Lua table ubox (weak values) maps id -> userdata
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        int nextId = 1;
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        // the LuaFunction/LuaTable of each registry ref, held weakly: a collected one queues its ref
        readonly Dictionary<int, WeakReference<LuaBaseRef>> refs = new Dictionary<int, WeakReference<LuaBaseRef>>();
        readonly List<int> collectedRefs = new List<int>();
        readonly Dictionary<string, LuaDelegate> delegates = new Dictionary<string, LuaDelegate>();
        readonly List<LuaBaseRef> delayDispose = new List<LuaBaseRef>();
        readonly Stack<string> moduleStack = new Stack<string>();
        int curClass;

        /// <summary>
        /// The constructor runs Start itself, and Start is private in this stub. In ToLua the
        /// caller writes new LuaState() and then calls the public Start(), so that call does not
        /// compile against this stub.
        /// </summary>
        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            lock (states) states[L] = this;
            Start();
        }

        public static LuaState Get(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            IntPtr main = l.MainThread != null ? l.MainThread.Handle : L;
            lock (states)
            {
                LuaState s;
                return states.TryGetValue(main, out s) ? s : null;
            }
        }

        internal static KeraLua.LuaFunction Root(KeraLua.LuaFunction f)
        {
            lock (rooted) rooted.Add(f);
            return f;
        }

        static readonly KeraLua.LuaFunction gcFunction = Root(GcObject);
        static readonly KeraLua.LuaFunction reflectFunction = Root(Reflect);
        static readonly KeraLua.LuaFunction loaderFunction = Root(LoadModule);

        void Start()
        {
            lua.NewTable();
            toluaRef = lua.Ref(LuaRegistry.Index);
            if (lua.LoadString(Prelude, "@tolua") != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            PushRef(toluaRef);
            lua.PushCFunction(gcFunction);
            lua.PushCFunction(reflectFunction);
            if (lua.PCall(3, 0, 0) != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            PushRef(toluaRef);
            lua.PushString("ERR");
            lua.RawGet(-2);
            errRef = lua.Ref(LuaRegistry.Index);
            lua.Pop(1);
            lua.NewTable();
            lua.NewTable();
            lua.PushString("__mode");
            lua.PushString("v");
            lua.RawSet(-3);
            lua.SetMetaTable(-2);
            uboxRef = lua.Ref(LuaRegistry.Index);
            lua.NewTable();
            refMapRef = lua.Ref(LuaRegistry.Index);
            // require: a searcher that reads the search paths and the loader hook
            string searcher = "local load_cs = ... table.insert(package.searchers, 2, function(name) " +
                "local src, path = load_cs(name) if not src then return '\\n\\tno tolua file ' .. name end " +
                "return assert(load(src, '@' .. path)), path end)";
            DoString(searcher, "@searcher", Wrap(loaderFunction));
            // System.Object: the class of objects whose type has no wrap
            GetClassRef(typeof(object));
        }

        // ---- stack helpers -------------------------------------------------------------

        // on the main thread's stack: for C# code that is not called from Lua
        internal void PushRef(int r) { lua.RawGetInteger(LuaRegistry.Index, r); }

        /// <summary>Pushes a C# function behind the Lua wrapper that raises its error marker.</summary>
        internal void PushWrapped(LuaCSFunction f)
        {
            KeraLua.LuaFunction kf = Root(l =>
            {
                try { return f(l); }
                catch (Exception e) { return LuaDLL.toluaL_exception(l, e); }
            });
            Wrap(kf);
        }

        LuaState Wrap(KeraLua.LuaFunction kf)
        {
            PushRef(toluaRef);
            lua.PushString("wrap");
            lua.RawGet(-2);
            lua.PushCFunction(kf);
            lua.Call(1, 1);
            lua.Remove(-2);
            return this;
        }

        internal void PushErrorMarker(IntPtr l, string msg)
        {
            Lua s = Lua.FromIntPtr(l);
            s.RawGetInteger(LuaRegistry.Index, errRef);
            s.PushString(msg ?? "error");
        }

        /// <summary>Calls tolua.name(args on the stack) under pcall; leaves nret results.</summary>
        internal void ProtectedHelper(string name, int nargs, int nret)
        {
            PushRef(toluaRef);
            lua.PushString(name);
            lua.RawGet(-2);
            lua.Remove(-2);
            lua.Insert(-(nargs + 1));
            PCall(nargs, nret);
        }

        /// <summary>pcall with a traceback; a Lua error becomes a LuaException.</summary>
        internal void PCall(int nargs, int nret)
        {
            int fn = lua.GetTop() - nargs;
            PushRef(toluaRef);
            lua.PushString("traceback");
            lua.RawGet(-2);
            lua.Remove(-2);
            lua.Insert(fn);
            LuaStatus st = lua.PCall(nargs, nret, fn);
            lua.Remove(fn);
            if (st != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(msg);
            }
        }

        // ---- objects -------------------------------------------------------------------

        internal void PushUserObject(IntPtr l, object o)
        {
            Lua s = Lua.FromIntPtr(l);
            int id;
            if (objectIds.TryGetValue(o, out id))
            {
                s.RawGetInteger(LuaRegistry.Index, uboxRef);
                s.RawGetInteger(-1, id);
                if (s.Type(-1) == LuaType.UserData)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            id = nextId++;
            objects[id] = o;
            objectIds[o] = id;
            IntPtr block = s.NewUserData(4);
            Marshal.WriteInt32(block, id);
            s.RawGetInteger(LuaRegistry.Index, GetClassRef(o.GetType(), true));
            s.SetMetaTable(-2);
            s.RawGetInteger(LuaRegistry.Index, uboxRef);
            s.PushCopy(-2);
            s.RawSetInteger(-2, id);
            s.Pop(1);
        }

        internal int UserDataId(IntPtr l, int pos)
        {
            Lua s = Lua.FromIntPtr(l);
            if (s.Type(pos) != LuaType.UserData || !s.GetMetaTable(pos)) return 0;
            s.PushString(".tolua");
            s.RawGet(-2);
            bool ours = s.ToBoolean(-1);
            s.Pop(2);
            return ours ? Marshal.ReadInt32(s.ToUserData(pos)) : 0;
        }

        internal bool TryGetObject(IntPtr l, int pos, out object o)
        {
            int id = UserDataId(l, pos);
            o = null;
            return id != 0 && objects.TryGetValue(id, out o);
        }

        internal void ReplaceObject(IntPtr l, int pos, object o)
        {
            int id = UserDataId(l, pos);
            if (id != 0) objects[id] = o;
        }

        static int GcObject(IntPtr l)
        {
            LuaState st = Get(l);
            if (st == null) return 0;
            int id = Marshal.ReadInt32(Lua.FromIntPtr(l).ToUserData(1));
            object o;
            if (st.objects.TryGetValue(id, out o))
            {
                st.objects.Remove(id);
                int cur;
                if (st.objectIds.TryGetValue(o, out cur) && cur == id) st.objectIds.Remove(o);
            }
            return 0;
        }

        // members of types that no wrap registers: reached by reflection
        static int Reflect(IntPtr l)
        {
            try
            {
                Lua s = Lua.FromIntPtr(l);
                object o = ToLua.ToObject(l, 1);
                Array arr = o as Array;
                if (arr != null && s.IsInteger(2))
                {
                    // arrays index from 0, as in C#
                    int i = (int)s.ToInteger(2);
                    if (s.ToBoolean(4)) arr.SetValue(ToLua.CheckObject(l, 3, arr.GetType().GetElementType()), i);
                    else ToLua.PushVarObject(l, arr.GetValue(i));
                    return s.ToBoolean(4) ? 0 : 1;
                }
                string key = s.Type(2) == LuaType.String ? s.ToString(2, false) : null;
                if (o == null || key == null) return 0;
                if (s.ToBoolean(4)) return LuaMisc.SetMember(l, o, key, 3);
                return LuaMisc.GetMember(l, o, key);
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(l, e);
            }
        }

        static int LoadModule(IntPtr l)
        {
          try
          {
            LuaState st = Get(l);
            Lua s = Lua.FromIntPtr(l);
            string name = s.ToString(1, false);
            string path;
            byte[] src = st.ReadFile(name, out path);
            if (src == null) return 0;
            s.PushBuffer(src);
            s.PushString(path);
            return 2;
          }
          catch (Exception e)
          {
            return LuaDLL.toluaL_exception(l, e);
          }
        }

        public byte[] ReadFile(string name, out string path)
        {
            string file = name.Replace('.', '/');
            if (file.EndsWith("/lua")) file = file.Substring(0, file.Length - 4);
            path = file + ".lua";
            if (Loader != null)
            {
                byte[] b = Loader(file);
                if (b != null) return b;
            }
            foreach (string dir in searchPaths)
            {
                string full = Path.Combine(dir, file + ".lua");
                if (File.Exists(full))
                {
                    path = full;
                    return File.ReadAllBytes(full);
                }
            }
            if (File.Exists(name))
            {
                path = name;
                return File.ReadAllBytes(name);
            }
            return null;
        }

        // ---- classes -------------------------------------------------------------------

        /// <summary>The registry ref of the class table of t; with nearest, the nearest registered base.</summary>
        internal int GetClassRef(Type t, bool nearest = false)
        {
            int r;
            if (nearest)
            {
                for (Type b = t; b != null; b = b.BaseType)
                    if (classRefs.TryGetValue(b, out r)) return r;
                return classRefs[typeof(object)];
            }
            if (classRefs.TryGetValue(t, out r)) return r;
            ProtectedHelperPush("newclass", LuaMisc.GetTypeName(t));
            r = lua.Ref(LuaRegistry.Index);
            classRefs[t] = r;
            // the Type, for static members that no wrap registers
            PushRef(r);
            lua.PushString(".type");
            ToLua.PushVarObject(L, t);
            lua.RawSet(-3);
            lua.Pop(1);
            return r;
        }

        void ProtectedHelperPush(string name, string arg)
        {
            lua.PushString(arg);
            ProtectedHelper(name, 1, 1);
        }

        void SetPath(string path, int valueIdx)
        {
            // rawset the value at valueIdx into the global table along a dotted path
            int v = lua.AbsIndex(valueIdx);
            string[] parts = path.Split('.');
            lua.PushGlobalTable();
            for (int i = 0; i < parts.Length - 1; i++)
            {
                lua.PushString(parts[i]);
                lua.RawGet(-2);
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    lua.PushString(parts[i]);
                    lua.PushCopy(-2);
                    lua.RawSet(-4);
                }
                lua.Remove(-2);
            }
            lua.PushString(parts[parts.Length - 1]);
            lua.PushCopy(v);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        string ModulePath(string name)
        {
            List<string> p = new List<string>(moduleStack);
            p.Reverse();
            p.RemoveAll(string.IsNullOrEmpty);
            p.Add(name);
            return string.Join(".", p);
        }

        public void BeginModule(string name) { moduleStack.Push(name); }
        public void EndModule() { moduleStack.Pop(); }

        public int BeginClass(Type t, Type baseType, string name = null)
        {
            int r = GetClassRef(t);
            PushRef(r);
            curClass = lua.GetTop();
            if (baseType != null && baseType != t)
            {
                PushRef(GetClassRef(baseType));
                lua.PushString(".base");
                lua.Insert(-2);
                lua.RawSet(curClass);
            }
            SetPath(name ?? LuaMisc.GetTypeName(t), curClass);
            return r;
        }

        public void EndClass() { lua.SetTop(curClass - 1); curClass = 0; }

        public int BeginEnum(Type t) { return BeginClass(t, null); }
        public void EndEnum() { EndClass(); }

        public int BeginStaticLibs(string name)
        {
            lua.NewTable();
            curClass = lua.GetTop();
            lua.PushString(".get");
            lua.NewTable();
            lua.RawSet(curClass);
            lua.PushString(".set");
            lua.NewTable();
            lua.RawSet(curClass);
            SetPath(ModulePath(name), curClass);
            return 0;
        }

        public void EndStaticLibs() { EndClass(); }

        public void RegFunction(string name, LuaCSFunction f)
        {
            lua.PushString(name);
            if (name == "__gc") lua.PushCFunction(Root(l => f(l)));
            else PushWrapped(f);
            lua.RawSet(curClass);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null) RegAccessor(".get", name, get);
            if (set != null) RegAccessor(".set", name, set);
        }

        void RegAccessor(string table, string name, LuaCSFunction f)
        {
            lua.PushString(table);
            lua.RawGet(curClass);
            lua.PushString(name);
            PushWrapped(f);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public void RegConstant(string name, double v)
        {
            lua.PushString(name);
            if (v == Math.Floor(v) && Math.Abs(v) < 9e15) lua.PushInteger((long)v); else lua.PushNumber(v);
            lua.RawSet(curClass);
        }

        // ---- running code --------------------------------------------------------------

        public void AddSearchPath(string path)
        {
            if (!searchPaths.Contains(path)) searchPaths.Add(path);
        }

        /// <summary>
        /// ToLua's DoString(chunk, chunkName) is public and runs a source string. Here DoString is
        /// private and expects the chunk's single argument to be on the stack already, so outside
        /// code runs Lua through DoBuffer or DoFile instead.
        /// </summary>
        LuaState DoString(string chunk, string chunkName, LuaState argPushed)
        {
            // the argument is already on the stack: load, move below it, call
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            lua.Insert(-2);
            PCall(1, 0);
            return this;
        }

        public object[] DoBuffer(byte[] chunk, string chunkName)
        {
            ReleaseCollected();
            int top = lua.GetTop();
            if (lua.LoadBuffer(chunk, chunkName) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(msg);
            }
            PCall(0, -1);
            return PopResults(top);
        }

        public object[] DoFile(string fileName)
        {
            string path;
            byte[] b = ReadFile(fileName, out path);
            if (b == null) throw new LuaException(string.Format("cannot open {0}", fileName));
            return DoBuffer(b, "@" + path);
        }

        internal object[] PopResults(int top)
        {
            int n = lua.GetTop() - top;
            object[] r = new object[n];
            for (int i = 0; i < n; i++) r[i] = ToLua.ToVarObject(L, top + 1 + i);
            lua.SetTop(top);
            return r;
        }

        /// <summary>Pushes the value at a dotted path from the globals (with metamethods, protected).</summary>
        internal void PushPath(string path)
        {
            lua.PushGlobalTable();
            foreach (string part in path.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table && lua.Type(-1) != LuaType.UserData)
                {
                    lua.Pop(1);
                    lua.PushNil();
                    return;
                }
                lua.PushString(part);
                ProtectedHelper("index", 2, 1);
            }
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            int top = lua.GetTop();
            PushPath(name);
            LuaFunction f = lua.Type(-1) == LuaType.Function ? (LuaFunction)GetRef(L, -1) : null;
            lua.SetTop(top);
            if (f == null && beLogMiss) Debugger.LogWarning("Lua function {0} not exists", name);
            return f;
        }

        public LuaTable GetTable(string name, bool beLogMiss = true)
        {
            int top = lua.GetTop();
            PushPath(name);
            LuaTable t = lua.Type(-1) == LuaType.Table ? (LuaTable)GetRef(L, -1) : null;
            lua.SetTop(top);
            if (t == null && beLogMiss) Debugger.LogWarning("Lua table {0} not exists", name);
            return t;
        }

        /// <summary>The one LuaFunction/LuaTable object of the Lua value at pos.</summary>
        internal LuaBaseRef GetRef(IntPtr l, int pos)
        {
            Lua s = Lua.FromIntPtr(l);
            pos = s.AbsIndex(pos);
            s.RawGetInteger(LuaRegistry.Index, refMapRef);
            s.PushCopy(pos);
            s.RawGet(-2);
            LuaBaseRef r = null;
            WeakReference<LuaBaseRef> weak;
            if (s.IsInteger(-1) && refs.TryGetValue((int)s.ToInteger(-1), out weak))
            {
                int reference = (int)s.ToInteger(-1);
                if (!weak.TryGetTarget(out r))
                {
                    // its C# object was collected before the ref was released: a new one takes it
                    r = NewRef(reference, s.Type(pos));
                }
            }
            s.Pop(1);
            if (r == null)
            {
                s.PushCopy(pos);
                int reference = s.Ref(LuaRegistry.Index);
                r = NewRef(reference, s.Type(pos));
                s.PushCopy(pos);
                s.PushInteger(reference);
                s.RawSet(-3);
            }
            s.Pop(1);
            return r;
        }

        LuaBaseRef NewRef(int reference, LuaType type)
        {
            LuaBaseRef r = type == LuaType.Function ? (LuaBaseRef)new LuaFunction(reference, this) : new LuaTable(reference, this);
            refs[reference] = new WeakReference<LuaBaseRef>(r);
            return r;
        }

        internal void ReleaseRef(LuaBaseRef r)
        {
            Release(r.reference);
        }

        void Release(int reference)
        {
            if (lua == null || !refs.Remove(reference)) return;
            PushRef(refMapRef);
            PushRef(reference);
            lua.PushNil();
            lua.RawSet(-3);
            lua.Pop(1);
            lua.Unref(LuaRegistry.Index, reference);
        }

        /// <summary>From a finalizer: the ref is released later, on the main thread.</summary>
        internal void RefCollected(int reference)
        {
            lock (collectedRefs) collectedRefs.Add(reference);
        }

        /// <summary>Releases the refs whose C# objects were collected (and not taken again).</summary>
        internal void ReleaseCollected()
        {
            int[] list;
            lock (collectedRefs)
            {
                if (collectedRefs.Count == 0) return;
                list = collectedRefs.ToArray();
                collectedRefs.Clear();
            }
            foreach (int reference in list)
            {
                WeakReference<LuaBaseRef> weak;
                LuaBaseRef alive;
                if (refs.TryGetValue(reference, out weak) && !weak.TryGetTarget(out alive)) Release(reference);
            }
        }

        // ---- delegates -----------------------------------------------------------------

        static string Key(LuaFunction f, LuaTable self)
        {
            return f.reference + ":" + (self == null ? 0 : self.reference);
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func)
        {
            return GetLuaDelegate(func, null);
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self)
        {
            LuaDelegate d;
            return delegates.TryGetValue(Key(func, self), out d) ? d : null;
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func)
        {
            AddLuaDelegate(target, func, null);
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self)
        {
            if (target != null) delegates[Key(func, self)] = target;
        }

        /// <summary>
        /// This only adds br to a list that nothing in this stub reads again, so br is never
        /// disposed. ToLua disposes such refs later, during its collection step.
        /// </summary>
        public void DelayDispose(LuaBaseRef br)
        {
            if (br != null) delayDispose.Add(br);
        }

        public void Dispose()
        {
            if (lua == null) return;
            lock (states) states.Remove(L);
            lua.Close();
            lua = null;
            L = IntPtr.Zero;
        }
    }
}
