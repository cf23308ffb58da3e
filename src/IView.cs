/*
 * Contract for views that receive IMessage objects through OnMessage.
 */
using UnityEngine;
using LuaFramework;
using MileZa.Net;

public interface IView
{
    void OnMessage(IMessage message);
}
