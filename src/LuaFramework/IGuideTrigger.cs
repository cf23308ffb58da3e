/*
 * Pairs a guard check with the action that starts a guide step.
 */
using UnityEngine;

namespace LuaFramework
{
    public interface IGuideTrigger
    {
        bool CheckCondition(); /// 是否可以进入这个引导
        bool RunOperation(); /// 进入引导,进入者只需要在完成引导时，调用这个有的通知完成方法。
    }
}
