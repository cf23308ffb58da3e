// Stand-in for the waypoint system's PathManager: a path as an ordered list of waypoint transforms.
using UnityEngine;

public class PathManager : MonoBehaviour
{
    /// <summary>The waypoints in order. Left empty in a view, they are the object's children in order.</summary>
    public Transform[] waypoints;

    void Awake()
    {
        if (waypoints == null || waypoints.Length == 0)
        {
            waypoints = new Transform[transform.childCount];
            for (int i = 0; i < waypoints.Length; i++)
                waypoints[i] = transform.GetChild(i);
        }
    }
}
