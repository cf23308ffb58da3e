/*
 * Message contract with a read-only name, a settable object body and a settable type string.
 */
using UnityEngine;

namespace LuaFramework {
    public interface IMessage {
        string Name { get; }
        object Body { set; get; }
        string Type { get; set; }
        string ToString();
    }
}
