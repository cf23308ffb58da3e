// Stand-in for ToLua's ToLua class: moves values between the Lua stack and C# (see the rules below).
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Lua to C#: boolean → Boolean; an integer that fits → Int32 (else Int64), other numbers → Double;
    /// string → String; userdata → the same C# object; table → LuaTable; function → LuaFunction.
    /// C# to Lua: numbers and enums → numbers; string, bool; arrays → userdata indexed from 0 (a Lua
    /// string passes where byte[] is expected);
    /// LuaFunction/LuaTable → their value; any other object → userdata of its nearest wrapped class.
    /// </summary>
    public static partial class ToLua
    {
        static Lua S(IntPtr L) { return Lua.FromIntPtr(L); }

        /// <summary>Converts a Lua table at pos to a C# value when a hook knows it (Vector3 tables...).</summary>
        public static Func<IntPtr, int, object> TableToValue;
        /// <summary>Pushes C# values that a hook knows (Vector3...); returns false to fall through.</summary>
        public static Func<IntPtr, object, bool> PushHook;
        /// <summary>Converts a Lua table to a value type asked for (Vector3...), or null.</summary>
        public static Func<IntPtr, int, Type, object> TableToType;

        // ---- Lua → C# -------------------------------------------------------------------

        public static object ToVarObject(IntPtr L, int pos)
        {
            Lua s = S(L);
            switch (s.Type(pos))
            {
                case LuaType.Nil:
                case LuaType.None:
                    return null;
                case LuaType.Boolean:
                    return s.ToBoolean(pos);
                // Lua integers become Int32 when they fit and Int64 otherwise, and only other
                // numbers become Double; ToLua itself reads every number with lua_tonumber and
                // returns a Double.
                case LuaType.Number:
                    if (s.IsInteger(pos))
                    {
                        long v = s.ToInteger(pos);
                        if (v >= int.MinValue && v <= int.MaxValue) return (int)v;
                        return v;
                    }
                    return s.ToNumber(pos);
                case LuaType.String:
                    return s.ToString(pos, false);
                case LuaType.UserData:
                    return ToObject(L, pos);
                case LuaType.Table:
                    if (TableToValue != null)
                    {
                        object o = TableToValue(L, pos);
                        if (o != null) return o;
                    }
                    return LuaState.Get(L).GetRef(L, pos);
                case LuaType.Function:
                    return LuaState.Get(L).GetRef(L, pos);
            }
            return null;
        }

        /// <summary>The C# object of a userdata; a number, string or boolean as its value; else null.</summary>
        public static object ToObject(IntPtr L, int pos)
        {
            object o;
            if (LuaState.Get(L).TryGetObject(L, pos, out o)) return o;
            LuaType t = S(L).Type(pos);
            return t == LuaType.Number || t == LuaType.String || t == LuaType.Boolean ? ToVarObject(L, pos) : null;
        }

        public static string ToString(IntPtr L, int pos)
        {
            Lua s = S(L);
            LuaType t = s.Type(pos);
            if (t == LuaType.String || t == LuaType.Number) return s.ToString(pos, false);
            if (t == LuaType.UserData) { object o = ToObject(L, pos); return o == null ? null : o.ToString(); }
            return null;
        }

        public static string CheckString(IntPtr L, int pos)
        {
            Lua s = S(L);
            LuaType t = s.Type(pos);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t == LuaType.String || t == LuaType.Number) return s.ToString(pos, false);
            object o = ToObject(L, pos);
            if (o is string) return (string)o;
            throw ArgError(L, pos, "string");
        }

        static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            Lua s = S(L);
            string got = s.TypeName(s.Type(pos));
            object o = ToObject(L, pos);
            if (o != null) got = LuaMisc.GetTypeName(o.GetType());
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, got));
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int pos, Type t)
        {
            object o;
            if (!TryConvert(L, pos, t, out o)) throw ArgError(L, pos, LuaMisc.GetTypeName(t));
            return o;
        }

        /// <summary>Converts the Lua value at pos to type t; false when it can't.</summary>
        public static bool TryConvert(IntPtr L, int pos, Type t, out object result)
        {
            Lua s = S(L);
            result = null;
            LuaType lt = s.Type(pos);
            Type nt = Nullable.GetUnderlyingType(t);
            if (nt != null)
            {
                if (lt == LuaType.Nil || lt == LuaType.None) return true;
                t = nt;
            }
            if (lt == LuaType.Nil || lt == LuaType.None) return !t.IsValueType;
            if (t == typeof(object))
            {
                result = ToVarObject(L, pos);
                return true;
            }
            if (lt == LuaType.Number)
            {
                if (t.IsEnum)
                {
                    result = Enum.ToObject(t, s.ToInteger(pos));
                    return true;
                }
                if (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr))
                {
                    object n = s.IsInteger(pos) ? (object)s.ToInteger(pos) : s.ToNumber(pos);
                    result = Convert.ChangeType(n, t);
                    return true;
                }
                if (t == typeof(decimal)) { result = (decimal)s.ToNumber(pos); return true; }
                if (t == typeof(string)) { result = s.ToString(pos, false); return true; }
                return false;
            }
            if (lt == LuaType.String)
            {
                if (t == typeof(string)) { result = s.ToString(pos, false); return true; }
                if (t == typeof(byte[])) { result = s.ToBuffer(pos, false); return true; }
                return false;
            }
            if (lt == LuaType.Boolean)
            {
                if (t != typeof(bool)) return false;
                result = s.ToBoolean(pos);
                return true;
            }
            if (lt == LuaType.Function)
            {
                LuaFunction f = (LuaFunction)LuaState.Get(L).GetRef(L, pos);
                if (t.IsAssignableFrom(typeof(LuaFunction))) { result = f; return true; }
                if (typeof(Delegate).IsAssignableFrom(t)) { result = DelegateTraits.Create(t, f, null); return true; }
                return false;
            }
            if (lt == LuaType.Table)
            {
                object v = ToVarObject(L, pos);
                if (t.IsInstanceOfType(v)) { result = v; return true; }
                if (TableToType != null && (result = TableToType(L, pos, t)) != null) return true;
                if (t.IsArray)
                {
                    result = TableToArray(L, pos, t.GetElementType());
                    return result != null;
                }
                return false;
            }
            if (lt == LuaType.UserData)
            {
                object o = ToObject(L, pos);
                if (o is Array && t.IsArray && !t.IsInstanceOfType(o))
                {
                    // an object[] where a typed array (CBall[]) is asked for: fits when every element is of that type
                    Array src = (Array)o, a = Array.CreateInstance(t.GetElementType(), src.Length);
                    try { Array.Copy(src, a, src.Length); }
                    catch (Exception e) when (e is InvalidCastException || e is ArrayTypeMismatchException) { return false; }
                    result = a;
                    return true;
                }
                if (o == null || !t.IsInstanceOfType(o)) return false;
                result = o;
                return true;
            }
            return false;
        }

        static Array TableToArray(IntPtr L, int pos, Type elem)
        {
            Lua s = S(L);
            pos = s.AbsIndex(pos);
            int n = (int)s.RawLen(pos);
            Array a = Array.CreateInstance(elem, n);
            for (int i = 0; i < n; i++)
            {
                s.RawGetInteger(pos, i + 1);
                object v;
                bool ok = TryConvert(L, -1, elem, out v);
                s.Pop(1);
                if (!ok) return null;
                a.SetValue(v, i);
            }
            return a;
        }

        public static object[] ToObjectArray(IntPtr L, int pos)
        {
            Lua s = S(L);
            if (s.Type(pos) == LuaType.UserData) return ToObject(L, pos) as object[];
            if (s.Type(pos) != LuaType.Table) return null;
            pos = s.AbsIndex(pos);
            int n = (int)s.RawLen(pos);
            object[] a = new object[n];
            for (int i = 0; i < n; i++)
            {
                s.RawGetInteger(pos, i + 1);
                a[i] = ToVarObject(L, -1);
                s.Pop(1);
            }
            return a;
        }

        public static object[] CheckObjectArray(IntPtr L, int pos)
        {
            Lua s = S(L);
            LuaType t = s.Type(pos);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            object[] a = ToObjectArray(L, pos);
            if (a == null) throw ArgError(L, pos, "object[]");
            return a;
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos)
        {
            return (T[])CheckObject(L, pos, typeof(T[]));
        }

        public static T[] CheckStructArray<T>(IntPtr L, int pos) where T : struct
        {
            return (T[])CheckObject(L, pos, typeof(T[]));
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int pos) where T : struct
        {
            return (T[])CheckObject(L, pos, typeof(T[]));
        }

        public static T? CheckNullable<T>(IntPtr L, int pos) where T : struct
        {
            return (T?)CheckObject(L, pos, typeof(T?));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            return (byte[])CheckObject(L, pos, typeof(byte[]));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            return (LuaFunction)CheckObject(L, pos, typeof(LuaFunction));
        }

        public static IntPtr CheckIntPtr(IntPtr L, int pos)
        {
            Lua s = S(L);
            if (s.Type(pos) == LuaType.LightUserData) return s.ToUserData(pos);
            object o = CheckObject(L, pos, typeof(object));
            if (o is IntPtr) return (IntPtr)o;
            if (o == null) return IntPtr.Zero;
            return new IntPtr(Convert.ToInt64(o));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = S(L).GetTop();
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        // ---- C# → Lua -------------------------------------------------------------------

        public static void Push(IntPtr L, object o) { PushVarObject(L, o); }
        public static void Push(IntPtr L, Delegate d) { PushVarObject(L, d); }
        public static void Push(IntPtr L, Enum e) { PushVarObject(L, e); }
        public static void Push(IntPtr L, Array a) { PushVarObject(L, a); }
        public static void Push(IntPtr L, LuaBaseRef r) { PushVarObject(L, r); }

        public static void PushObject(IntPtr L, object o)
        {
            if (o == null) S(L).PushNil();
            else PushVarObject(L, o);
        }

        public static void PushSealed<T>(IntPtr L, T o) { PushObject(L, o); }
        public static void PushValue<T>(IntPtr L, T v) where T : struct { PushVarObject(L, v); }

        public static void PushVarObject(IntPtr L, object o)
        {
            Lua s = S(L);
            if (o == null) { s.PushNil(); return; }
            if (PushHook != null && PushHook(L, o)) return;
            switch (o)
            {
                case string str: s.PushString(str); return;
                case bool b: s.PushBoolean(b); return;
                // Enums go to Lua as plain integers here, whereas ToLua pushes an enum as userdata
                // of its enum type.
                case Enum e: s.PushInteger(Convert.ToInt64(e)); return;
                case int _: case uint _: case short _: case ushort _: case byte _: case sbyte _: case long _: case char _:
                    s.PushInteger(Convert.ToInt64(o)); return;
                case ulong ul: s.PushInteger((long)ul); return;
                case float _: case double _: case decimal _:
                    s.PushNumber(Convert.ToDouble(o)); return;
                case LuaBaseRef r: r.Push(L); return;
                case IntPtr p: s.PushLightUserData(p); return;
            }
            LuaState.Get(L).PushUserObject(L, o);
        }

        /// <summary>Writes a changed value (a struct) back into the userdata at pos.</summary>
        public static void SetBack(IntPtr L, int pos, object o)
        {
            LuaState.Get(L).ReplaceObject(L, pos, o);
        }

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }
    }
}
