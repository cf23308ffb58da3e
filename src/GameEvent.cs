/*
 * Deferred event bus: Fire queues an event under a lock, and Update, on the Unity main loop, takes
 * one queued event per frame and calls its handlers outside the lock. Handlers are grouped by the
 * int Id of the GameEventArgs. The static Instance is set in Awake by the first GameEvent, so it
 * is null before then.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;

public class GameEvent : MonoBehaviour, IEvent 
{
    protected static volatile IEvent m_instance;

    static protected readonly object m_staticSyncRoot = new object();

    /// <summary>
    /// Once an id has a key it is never removed, even after its list becomes empty.
    /// </summary>
    private Dictionary<int, List<EventHandler<GameEventArgs>>> _eventDict = null;

    private readonly object _syncRoot = new object();

    Queue<GameEventInfo> _infoQueue = new Queue<GameEventInfo>();

    protected GameEvent()
    {
        _eventDict = new Dictionary<int, List<EventHandler<GameEventArgs>>>();
    }

    void Awake()
    {
        if (m_instance == null)
        {
            m_instance = GetComponent<GameEvent>();        
        }
    }

    static public IEvent Instance
    {
        get
        {
            return m_instance;
        }
    }

    void Update()
    {
        GameEventInfo gameEventInfo = null;
        EventHandler<GameEventArgs>[] handlers = null;
        lock (_syncRoot)
        {
            if (_infoQueue.Count != 0)
            {
                gameEventInfo = _infoQueue.Dequeue();
                // The key always exists here because Fire only queues known ids and keys are never
                // removed. Copying to an array lets handlers subscribe or unsubscribe while they
                // are being called. Only one event leaves the queue per frame, so three quick Fire
                // calls take three frames to deliver.
                handlers = _eventDict[gameEventInfo.EventArgs.Id].ToArray();
            }
        }
        if (handlers != null)
        {
            // The queue is read here under the lock. Fire only queues ids that have handlers,
            // but if every handler unsubscribes before this runs, an empty list just does nothing.
            for (int i = 0; i < handlers.Length; i++)
            {
                var hander = handlers[i];
                // A throwing handler stops the remaining handlers for this event, which has
                // already left the queue.
                hander(gameEventInfo.Sender, gameEventInfo.EventArgs);
            }
        }
    }

    public void Subscribe(int id, EventHandler<GameEventArgs> handler)
    {
        lock (_syncRoot)
        {
            if (!_eventDict.ContainsKey(id))
                _eventDict.Add(id, new List<EventHandler<GameEventArgs>>());

            if (_eventDict[id].Contains(handler))
                throw new Exception(string.Format("Event {0} can not subscribe again.", handler));

            _eventDict[id].Add(handler);
        }
    }

    public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
    {
        lock (_syncRoot)
        {
            if (_eventDict.ContainsKey(id))
                _eventDict[id].Remove(handler);
        }
    }

    public void Fire(object sender, GameEventArgs e)
    {
        lock (_syncRoot)
        {
            // Ids that were never subscribed are dropped, not kept for later subscribers.
            if (_eventDict.ContainsKey(e.Id))
            {
                _infoQueue.Enqueue(new GameEventInfo() { Sender = sender, EventArgs = e });
            }
        }  
    }
}

class GameEventInfo
{
    public object Sender;
    public GameEventArgs EventArgs;
}
