using UnityEngine;
using System;
namespace LuaFramework {
    /// <summary>
    /// Event接口
    /// 1、订阅Event
    /// 2、取绑Event
    /// 3、触发Event
    /// </summary>
    public interface IEvent {
        /// <summary>
        /// 订阅Event
        /// </summary>
        /// <param name="handler"></param>
        void Subscribe(int eventId, EventHandler<GameEventArgs> handler);

        /// <summary>
        /// 退订Event
        /// </summary>
        /// <param name="handler"></param>
        void Unsubscribe(int eventId, EventHandler<GameEventArgs> handler);

        /// <summary>
        /// 触发Event
        /// </summary>
        /// <param name="e"></param>
        void Fire(object sender, GameEventArgs e);
    }
}
