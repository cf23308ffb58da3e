// Part of the game server stand-in: the namespace that the linked src/net/TypeMsgStruct.cs imports (it uses no engine type).
namespace UnityEngine
{
}
