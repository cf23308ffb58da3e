// Stand-in for the waypoint system's MessageOptions: the messages a mover sends when it reaches one waypoint.
using System.Collections.Generic;

[System.Serializable]
public class MessageOptions
{
    /// <summary>Method names sent to the moving object at this waypoint; empty entries send nothing.</summary>
    public List<string> message = new List<string>();
}
