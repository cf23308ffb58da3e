/*
 * Plain holder that pairs a progress value with a status message.
 */
using UnityEngine;

public class ProgressInfo
{
    public string msg;
    public float progress;

    public ProgressInfo()
    {
    }
}
