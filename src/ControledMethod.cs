/// <summary>Indexes into a waypoint's MessageOptions used by the code that drives a fish along its path.</summary>
public class ControledMethod
{
    /// <summary>The message sent when the fish reaches the waypoint.</summary>
    public const int AT_POINT_SEND_MESSAGE_INDEX = 0;
}
