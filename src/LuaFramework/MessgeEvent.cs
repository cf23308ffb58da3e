/*
 * Carries an integer event id, an argument object and a Lua table, all held in public fields that
 * the constructor fills.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class MessgeEvent
    {
        public int evtId;
        public object arg;

        public LuaTable luaTable;
        public MessgeEvent(int evtId, object arg, LuaTable luaTable)
        {
            this.evtId = evtId;
            this.arg = arg;
            this.luaTable = luaTable;
        }
    }
}
