using UnityEngine;
using System;
namespace LuaFramework {
    /// <summary>
    /// Controller接口
    /// 1、注册Command
    /// 2、执行Command
    /// 3、移除Command
    /// </summary>
    public interface IController {
        /// <summary>
        /// 注册Command
        /// </summary>
        /// <param name="messageName"></param>
        /// <param name="commandType"></param>
        void RegisterCommand(string messageName, System.Type commandType);

        /// <summary>
        /// Binds a view to several command names at once.
        /// </summary>
        void RegisterViewCommand(IView view, string[] commandNames);

        /// <summary>
        /// 执行对应Name绑定的Command
        /// </summary>
        /// <param name="message"></param>
        void ExecuteCommand(IMessage message);

        /// <summary>
        /// 移除Command
        /// </summary>
        void RemoveCommand(string messageName);

        void RemoveViewCommand(IView view, string[] commandNames);

        /// <summary>
        /// Reports whether a command is registered for this message name.
        /// </summary>
        bool HasCommand(string messageName);
    }
}
