// Stand-in for ToLua's type traits, TypeChecker, LuaMisc, LuaException, attributes and Debugger.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        /// <summary>
        /// Carries only the message; ToLua's LuaException also accepts an inner exception and a
        /// frame skip count and builds its own stack trace.
        /// </summary>
        public LuaException(string msg) : base(msg) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    /// <summary>Marks a byte[] field that reaches Lua as a string.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class LuaByteBufferAttribute : Attribute
    {
    }

    public static class Debugger
    {
        public static bool useLog = true;
        public static Action<string> LogHandler = UnityEngine.Debug.Log;

        public static void Log(string msg, params object[] args) { if (useLog) LogHandler(args.Length > 0 ? string.Format(msg, args) : msg); }
        /// <summary>
        /// Warnings go to LogHandler, by default Debug.Log, with a prefix; ToLua's Debugger sends
        /// them to Unity's warning log.
        /// </summary>
        public static void LogWarning(string msg, params object[] args) { Log("[Lua warning] " + msg, args); }
    }

    public static class StringBuilderCache
    {
        [ThreadStatic] static StringBuilder cache;

        public static StringBuilder Acquire(int capacity = 256)
        {
            StringBuilder sb = cache;
            // A cached builder is reused whatever capacity is asked for; ToLua's cache reuses it
            // only when its capacity is at least that large.
            if (sb == null) return new StringBuilder(capacity);
            cache = null;
            sb.Clear();
            return sb;
        }

        public static string GetStringAndRelease(StringBuilder sb)
        {
            string s = sb.ToString();
            cache = sb;
            return s;
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = null;

        public static void Init(Func<IntPtr, int, bool> check) { Check = check; }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, v) => ToLua.PushVarObject(L, v);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.CheckObject(L, pos, typeof(T));
        public static Func<IntPtr, int, T> To = (L, pos) =>
        {
            object o;
            return ToLua.TryConvert(L, pos, typeof(T), out o) && o != null ? (T)o : default(T);
        };
    }

    /// <summary>Creators of delegates from Lua functions, set by DelegateFactory.Register.</summary>
    public static class DelegateTraits<T>
    {
        // a DelegateFactory.DelegateCreate: (LuaFunction func, LuaTable self, bool flag) → Delegate
        public static Delegate Create;

        public static void Init(Delegate create) { Create = create; }
    }

    public static class DelegateTraits
    {
        /// <summary>
        /// A delegate of type t that calls func: through DelegateFactory's creator when it has one,
        /// else through a general proxy.
        /// </summary>
        public static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            Type traits = typeof(DelegateTraits<>).MakeGenericType(t);
            Delegate create = (Delegate)traits.GetField("Create").GetValue(null);
            if (create != null) return (Delegate)create.DynamicInvoke(func, self, self != null);
            // A delegate type with no registered creator still gets a delegate through this proxy;
            // ToLua's DelegateFactory raises an error for an unregistered delegate type.
            return new LuaDelegateProxy(func, self).Make(t);
        }
    }

    class LuaDelegateProxy : LuaDelegate
    {
        public LuaDelegateProxy(LuaFunction func, LuaTable self) : base(func, self) { }

        public object Invoke(object[] args, Type ret)
        {
            object[] r = Run(self != null, args);
            return LuaMisc.ConvertTo(r != null && r.Length > 0 ? r[0] : null, ret);
        }

        public Delegate Make(Type t)
        {
            MethodInfo invoke = t.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            ParameterExpression[] args = new ParameterExpression[ps.Length];
            Expression[] boxed = new Expression[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                args[i] = Expression.Parameter(ps[i].ParameterType, ps[i].Name);
                boxed[i] = Expression.Convert(args[i], typeof(object));
            }
            Expression call = Expression.Call(Expression.Constant(this), GetType().GetMethod("Invoke"),
                Expression.NewArrayInit(typeof(object), boxed), Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            Delegate d = Expression.Lambda(t, body, args).Compile();
            method = d.Method;
            return d;
        }
    }

    public static class TypeChecker
    {
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            object o;
            Lua s = Lua.FromIntPtr(L);
            // a function fits any delegate type without building the delegate here
            if (s.Type(pos) == LuaType.Function) return t == typeof(object) || t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
            return ToLua.TryConvert(L, pos, t, out o);
        }

        static bool Check<T>(IntPtr L, int pos)
        {
            Func<IntPtr, int, bool> c = TypeTraits<T>.Check;
            return c != null ? c(L, pos) : CheckType(typeof(T), L, pos);
        }

        public static bool CheckTypes<T1>(IntPtr L, int pos) { return Check<T1>(L, pos); }
        public static bool CheckTypes<T1, T2>(IntPtr L, int pos) { return Check<T1>(L, pos) && Check<T2>(L, pos + 1); }
        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos) { return Check<T1>(L, pos) && Check<T2>(L, pos + 1) && Check<T3>(L, pos + 2); }

        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            Lua s = Lua.FromIntPtr(L);
            LuaType lt = s.Type(pos);
            if (lt == LuaType.Nil || lt == LuaType.None || lt == LuaType.Function) return true;
            object o = ToLua.ToObject(L, pos);
            return o != null && t.IsInstanceOfType(o);
        }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            Lua s = Lua.FromIntPtr(L);
            if (s.Type(pos) == LuaType.Number) return true;
            object o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == t;
        }
    }

    public static class LuaMisc
    {
        public static string GetTypeName(Type t)
        {
            if (t.IsArray) return GetTypeName(t.GetElementType()) + "[]";
            string name = t.IsNested ? GetTypeName(t.DeclaringType) + "." + t.Name
                : (string.IsNullOrEmpty(t.Namespace) ? t.Name : t.Namespace + "." + t.Name);
            if (!t.IsGenericType) return name;
            int tick = name.IndexOf('`');
            if (tick >= 0) name = name.Substring(0, tick);
            List<string> args = new List<string>();
            foreach (Type a in t.GetGenericArguments()) args.Add(GetTypeName(a));
            return name + "<" + string.Join(",", args) + ">";
        }

        public static T ConvertTo<T>(object o)
        {
            return (T)ConvertTo(o, typeof(T));
        }

        /// <summary>Converts a value that came from Lua to type t (numbers to the numeric type asked for).</summary>
        public static object ConvertTo(object o, Type t)
        {
            if (t == typeof(void)) return null;
            if (o == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(o)) return o;
            Type nt = Nullable.GetUnderlyingType(t) ?? t;
            if (nt.IsEnum) return Enum.ToObject(nt, Convert.ToInt64(o));
            if (o is IConvertible && (nt.IsPrimitive || nt == typeof(decimal) || nt == typeof(string))) return Convert.ChangeType(o, nt);
            if (o is LuaFunction && typeof(Delegate).IsAssignableFrom(t)) return DelegateTraits.Create(t, (LuaFunction)o, null);
            throw new InvalidCastException(string.Format("cannot convert {0} to {1}", GetTypeName(o.GetType()), GetTypeName(t)));
        }

        // ---- members of types without a wrap, by reflection --------------------------------

        const BindingFlags Inst = BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy;
        const BindingFlags Stat = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
        static readonly KeraLua.LuaFunction invokeFunction = LuaState.Root(InvokeMethod);

        /// <summary>o is the object, or a Type for its static members.</summary>
        internal static int GetMember(IntPtr L, object o, string key)
        {
            Type t = o as Type ?? o.GetType();
            BindingFlags f = o is Type ? Stat : Inst;
            PropertyInfo p = FindProperty(t, key, f);
            if (p != null && p.GetIndexParameters().Length == 0)
            {
                ToLua.PushVarObject(L, p.GetValue(o is Type ? null : o));
                return 1;
            }
            FieldInfo fi = t.GetField(key, f);
            if (fi != null)
            {
                object v = fi.GetValue(o is Type ? null : o);
                // a [LuaByteBuffer] byte[] reaches Lua as a string
                if (v is byte[] && fi.IsDefined(typeof(LuaByteBufferAttribute), false)) Lua.FromIntPtr(L).PushBuffer((byte[])v);
                else ToLua.PushVarObject(L, v);
                return 1;
            }
            if (key == "New" && o is Type || HasMethod(t, key, f))
            {
                LuaState state = LuaState.Get(L);
                Lua s = Lua.FromIntPtr(L);
                s.RawGetInteger(LuaRegistry.Index, state.toluaRef);
                s.PushString("wrap");
                s.RawGet(-2);
                s.Remove(-2);
                s.PushString(key);
                s.PushBoolean(o is Type);
                ToLua.PushVarObject(L, o is Type ? o : null);
                s.PushCClosure(invokeFunction, 3);
                s.Call(1, 1);
                return 1;
            }
            return 0;
        }

        static PropertyInfo FindProperty(Type t, string key, BindingFlags f)
        {
            // the most derived one first (a property hidden with new stands twice)
            foreach (PropertyInfo p in t.GetProperties(f)) if (p.Name == key && p.GetIndexParameters().Length == 0) return p;
            return null;
        }

        static bool HasMethod(Type t, string key, BindingFlags f)
        {
            foreach (MethodInfo m in t.GetMethods(f)) if (m.Name == key) return true;
            return false;
        }

        internal static int SetMember(IntPtr L, object o, string key, int pos)
        {
            Type t = o as Type ?? o.GetType();
            BindingFlags f = o is Type ? Stat : Inst;
            object target = o is Type ? null : o;
            PropertyInfo p = FindProperty(t, key, f);
            if (p != null && p.CanWrite)
            {
                p.SetValue(target, ToLua.CheckObject(L, pos, p.PropertyType));
                return 0;
            }
            FieldInfo fi = t.GetField(key, f);
            if (fi != null)
            {
                fi.SetValue(target, ToLua.CheckObject(L, pos, fi.FieldType));
                return 0;
            }
            return LuaDLL.luaL_throw(L, string.Format("field or property {0} does not exist", key));
        }

        // upvalues: name, static, the Type (static); arguments: (self, ...) or (...) when static
        static int InvokeMethod(IntPtr L)
        {
            try
            {
                Lua s = Lua.FromIntPtr(L);
                string name = s.ToString(Lua.UpValueIndex(1), false);
                bool isStatic = s.ToBoolean(Lua.UpValueIndex(2));
                int first = isStatic ? 1 : 2;
                object self = ToLua.ToObject(L, isStatic ? Lua.UpValueIndex(3) : 1);
                Type t = isStatic ? (Type)self : self.GetType();
                int n = s.GetTop() - first + 1;
                IEnumerable<MethodBase> cands = name == "New" && isStatic
                    ? (IEnumerable<MethodBase>)t.GetConstructors()
                    : Array.FindAll(t.GetMethods(isStatic ? Stat : Inst), m => m.Name == name);
                foreach (MethodBase m in cands)
                {
                    if (m.ContainsGenericParameters) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length < n || ps.Length > n && !ps[n].IsOptional) continue;
                    object[] args = new object[ps.Length];
                    bool ok = true;
                    for (int i = 0; i < n && ok; i++) ok = ToLua.TryConvert(L, i + first, ps[i].ParameterType, out args[i]);
                    for (int i = n; i < ps.Length; i++) args[i] = ps[i].DefaultValue;
                    if (!ok) continue;
                    object r = m is ConstructorInfo ? ((ConstructorInfo)m).Invoke(args) : m.Invoke(isStatic ? null : self, args);
                    if (m is MethodInfo && ((MethodInfo)m).ReturnType == typeof(void)) return 0;
                    ToLua.PushVarObject(L, r);
                    return 1;
                }
                return LuaDLL.luaL_throw(L, string.Format("invalid arguments to method: {0}.{1}", GetTypeName(t), name));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }
}
