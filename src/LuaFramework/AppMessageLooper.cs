/*
 * Queues Lua calls, each a module name, a function name and arguments, and runs them later on
 * Unity's main thread.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>
    /// lua调用消息队列，往这队列填入任务，
    /// 由主线程在Update中依次处理。
    /// </summary>
    public class AppMessageLooper : MonoSingleton<AppMessageLooper>
    {
        public struct LuaMethodInfo
        {
            public string mudle;
            public string func;
            public object[] param;

            public LuaMethodInfo(string mudle, string func, object[] param)
            {
                this.mudle = mudle;
                this.func = func;
                this.param = param;
            }
        };

        object _objLock = new object();
        System.Collections.Generic.Queue<LuaMethodInfo> _mesasgeQueue = new System.Collections.Generic.Queue<LuaMethodInfo>();

        public void PostMesasge(string mudle, string func, params object[] param)
        {
            _mesasgeQueue.Enqueue(new LuaMethodInfo(mudle, func, param));
        }

        void Update()
        {
            // Drains the whole queue each frame in arrival order. A message posted during a call
            // still runs in this same Update, because the count is rechecked.
            while (_mesasgeQueue.Count > 0)
            {
                LuaMethodInfo mi = _mesasgeQueue.Dequeue();
                Util.CallMethod(mi.mudle, mi.func, mi.param);
            }
        }

        public void Reset()
        {
            _mesasgeQueue.Clear();
        }

        protected override void OnDestroy()
        {
            // Pending messages are dropped when the looper is destroyed.
            Reset();
            base.OnDestroy();
        }
    }
}
