/*
 * Payload types for the GameEvent bus. Each subclass exposes a static EventId taken from its own
 * Type's hash code and returns it from Id, so every instance of one class shares an id, and that
 * id is the key handlers subscribe with. Payload properties have private setters and are set only
 * in constructors.
 */
using System;

public abstract class GameEventArgs : EventArgs
{
    protected GameEventArgs()
    {
       
    }

    /// <summary>
    /// Subclasses must return a value fixed per class, because GameEvent's Update indexes its
    /// handler table by it; events that need different handlers need different ids.
    /// </summary>
    public abstract int Id
    {
        get;
    }
}

public class LoginSuccessEventArgs : GameEventArgs
{
    public LoginSuccessEventArgs()
    {

    }

    /// <summary>
    /// Type hash codes are stable within one run but not across runs, so store or send the type,
    /// not this number. Subscribers should read EventId rather than a literal value.
    /// </summary>
    public static readonly int EventId = typeof(LoginSuccessEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }
}

public class OneKeyLoginEventArgs : GameEventArgs
{
    public OneKeyLoginEventArgs(string param)
    {
        Param = param;
    }

    public static readonly int EventId = typeof(OneKeyLoginEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }

    public string Param
    {
        get;
        private set;
    }
}

//物品个数变更事件
public class ItemCountChangedEventArgs : GameEventArgs
{
    // Panel_Shop reads id 10 as the VIP exp changing.
    public enum ItemType
    {
        Vip = 10,
    }

    public ItemCountChangedEventArgs(int itemId)
    {
        // ItemId is a plain int and the ItemType enum names only 10, so compare against
        // (int)ItemType.Vip.
        ItemId = itemId;
    }

    public static readonly int EventId = typeof(ItemCountChangedEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }

    public int ItemId
    {
        get;
        private set;
    }
}

//邮件是否有红点存在变化事件
public class MailRedPointEventArgs : GameEventArgs
{
    public MailRedPointEventArgs(int redPoint)
    {
        RedPoint = redPoint;
    }

    public static readonly int EventId = typeof(MailRedPointEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }

    public int RedPoint
    {
        get;
        private set;
    }
}

//添加好友事件
public class FriendApplyForEventArgs : GameEventArgs
{
    /// <summary>
    /// Object here is System.Object, since only System is imported; the array reference passed in
    /// is kept as is.
    /// </summary>
    public FriendApplyForEventArgs(Object[] param)
    {
        Param = param;
    }

    public static readonly int EventId = typeof(FriendApplyForEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }

    public Object[] Param
    {
        get;
        private set;
    }
}

//删除好友事件
public class FriendDelEventArgs : GameEventArgs
{
    public FriendDelEventArgs(int FriendId)
    {
        // The parameter shares the property's name, so this. is needed to assign the property
        // rather than the argument.
        this.FriendId = FriendId;
    }

    public static readonly int EventId = typeof(FriendDelEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }

    public int FriendId
    {
        get;
        private set;
    }
}

//接受好友事件
public class FriendNewEventArgs : GameEventArgs
{
    public FriendNewEventArgs(Object[] param)
    {
        Param = param;
    }

    public static readonly int EventId = typeof(FriendNewEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }

    public Object[] Param
    {
        get;
        private set;
    }
}

//好友是否有红点存在变化事件
public class FriendRedPointEventArgs : GameEventArgs
{
    public FriendRedPointEventArgs(int redPoint)
    {
        RedPoint = redPoint;
    }

    public static readonly int EventId = typeof(FriendRedPointEventArgs).GetHashCode();

    public override int Id
    {
        get
        {
            return EventId;
        }
    }

    public int RedPoint
    {
        get;
        private set;
    }
}
