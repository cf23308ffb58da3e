/*
 * Declares InjectType as flags with power-of-two values that combine with OR, plus an EventOp of
 * None, Add or Sub.
 */
using System;

namespace LuaInterface
{
    [System.Flags]
    public enum InjectType
    {
        None = 0,
        After = 1,
        Before = 2,
        Replace = 4,
        ReplaceWithPreInvokeBase = 8,
        ReplaceWithPostInvokeBase = 16,
    }

    public enum EventOp
    {
        None,
        Add,
        Sub
    }
}
