// Stand-in for NGUI 3.x (as this project modified it): EventDelegate, the callback lists of the widgets.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCallback = call; }

    public bool Execute()
    {
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return mCallback == null;
        if (obj is Callback) return mCallback != null && mCallback.Equals(obj);
        if (obj is EventDelegate) return object.ReferenceEquals(this, obj) || (mCallback != null && mCallback.Equals(((EventDelegate)obj).mCallback));
        return false;
    }

    public override int GetHashCode() { return mCallback == null ? 0 : mCallback.GetHashCode(); }

    // Runs each entry in order (over a copy: a callback may change the list).
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray()) if (del != null) del.Execute();
    }

    // Replaces the list with the one callback.
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    // Appends the callback unless an equal one is there already; returns the entry.
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list) if (d != null && d.Equals(callback)) return d;
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    // Removes the entry whose callback equals the given one (same target and method).
    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        }
        return false;
    }
}
