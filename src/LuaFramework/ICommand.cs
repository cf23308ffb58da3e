/*
 * Contract for a command that runs when handed an IMessage.
 */
using UnityEngine;

namespace LuaFramework {
    public interface ICommand{
        void Execute(IMessage message);
    }
}
