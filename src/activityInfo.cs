/*
 * Read-only snapshot of an activity entry, copying index, title and content from a network message
 * when constructed.
 */
using UnityEngine;

public class activityInfo {
    private int mIndex;
    private string mTitle;
    private string mContent;
    /// <summary>
    /// The activity must be non-null; its fields are copied once here.
    /// </summary>
    public activityInfo(net.Clogingonggao activity)
    {
        mIndex = activity.logingonggaoindex;
        mTitle = activity.logingonggaotitle;
        mContent = activity.logingonggaoinfo;
    }

    public int Index
    {
        get { return mIndex;}
    }

    public string  Title
    {
        get { return mTitle;}
    }

    public string Content
    {
        get { return mContent;}
    }
}
