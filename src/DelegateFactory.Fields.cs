using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a delegate over a Lua function: flag false binds Call, flag true binds CallWithSelf
    /// with the self table.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// The creator of each registered delegate type, filled by Register.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();

    /// <summary>
    /// The one instance whose methods the creators are bound to.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();
}
