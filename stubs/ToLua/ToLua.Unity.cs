// Stand-in for ToLua's Unity value types: Vector2/3, Color, Quaternion as userdata or {x, y, z} tables.
using System;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        static ToLua()
        {
            // a destroyed engine object reaches Lua as nil, as it compares equal to null in C#
            PushHook = (L, o) =>
            {
                UnityEngine.Object uo = o as UnityEngine.Object;
                if ((object)uo == null || uo != null) return false;
                S(L).PushNil();
                return true;
            };
            TableToType = (L, pos, t) =>
            {
                if (t == typeof(Vector2)) return ToVector2(L, pos);
                if (t == typeof(Vector3)) return ToVector3(L, pos);
                if (t == typeof(Color)) return ToColor(L, pos);
                return null;
            };
        }

        /// <summary>
        /// ToLua pushes these value types as tables of its Lua-side Vector2, Vector3, Quaternion
        /// and Color classes. This stub hands them to PushVarObject like any other object.
        /// </summary>
        public static void Push(IntPtr L, Vector2 v) { PushVarObject(L, v); }
        public static void Push(IntPtr L, Vector3 v) { PushVarObject(L, v); }
        public static void Push(IntPtr L, Quaternion v) { PushVarObject(L, v); }
        public static void Push(IntPtr L, Color v) { PushVarObject(L, v); }
        public static void Push(IntPtr L, UnityEngine.Object o) { PushVarObject(L, o); }

        // a table's field as a float (0 when absent)
        static float Field(IntPtr L, int pos, string key)
        {
            Lua s = S(L);
            s.PushString(key);
            s.RawGet(pos);
            float f = (float)s.ToNumber(-1);
            s.Pop(1);
            return f;
        }

        static bool IsTable(IntPtr L, ref int pos)
        {
            Lua s = S(L);
            pos = s.AbsIndex(pos);
            return s.Type(pos) == LuaType.Table;
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            if (IsTable(L, ref pos)) return new Vector2(Field(L, pos, "x"), Field(L, pos, "y"));
            return (Vector2)CheckObject(L, pos, typeof(Vector2));
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            if (IsTable(L, ref pos)) return new Vector3(Field(L, pos, "x"), Field(L, pos, "y"), Field(L, pos, "z"));
            return (Vector3)CheckObject(L, pos, typeof(Vector3));
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            if (IsTable(L, ref pos)) return new Color(Field(L, pos, "r"), Field(L, pos, "g"), Field(L, pos, "b"), Field(L, pos, "a"));
            return (Color)CheckObject(L, pos, typeof(Color));
        }
    }
}
