// Stand-in for the waypoint system's hoMove: moves its object along a PathManager with the loop's time.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// StartMove puts the object on the first waypoint and walks the waypoints at speed (units a second). At each
/// waypoint it sends that waypoint's messages to the object, then waits StopAtPoint[i] seconds. At the end of
/// the path it stops (LoopType.None), starts again (Loop) or turns back (PingPong). tween is the running move:
/// null when there is none, paused by Pause.
/// </summary>
public class hoMove : MonoBehaviour
{
    public enum LoopType { None, Loop }

    public PathManager pathContainer;
    public float speed = 5f;
    public LoopType looptype = LoopType.None;
    public float[] StopAtPoint;
    public List<MessageOptions> _messages = new List<MessageOptions>();
    public Holoville.HOTween.Tweener tween;

    private int target;      // waypoint being walked to
    private int step = 1;    // +1 forward, -1 back (PingPong)
    private float waitLeft;

    public void StartMove()
    {
        if (pathContainer == null || pathContainer.waypoints == null || pathContainer.waypoints.Length == 0)
            return;
        tween = new Holoville.HOTween.Tweener();
        step = 1;
        transform.position = pathContainer.waypoints[0].position;
        ArriveAt(0);
    }

    public void Stop()
    {
        tween = null;
    }

    public void Reset()
    {
        Stop();
        target = 0;
        step = 1;
        waitLeft = 0;
        if (pathContainer != null && pathContainer.waypoints != null && pathContainer.waypoints.Length > 0)
            transform.position = pathContainer.waypoints[0].position;
    }

    public void Pause()
    {
        if (tween != null) tween.isPaused = true;
    }

    public void Resume()
    {
        if (tween != null) tween.isPaused = false;
    }

    public void ChangeSpeed(float value)
    {
        speed = value;
    }

    /// <summary>The message options of a waypoint, made (with an empty message at that index) when missing.</summary>
    public MessageOptions GetMessageOption(int waypointID, int messageID)
    {
        while (_messages.Count <= waypointID)
            _messages.Add(new MessageOptions());
        MessageOptions opt = _messages[waypointID];
        while (opt.message.Count <= messageID)
            opt.message.Add("");
        return opt;
    }

    void Update()
    {
        if (tween == null || tween.isPaused || pathContainer == null)
            return;
        Transform[] points = pathContainer.waypoints;
        float dt = Time.deltaTime;
        if (waitLeft > 0)
        {
            waitLeft -= dt;
            if (waitLeft > 0) return;
            dt = -waitLeft;
            waitLeft = 0;
        }
        float travel = speed * dt;
        // A fast mover passes several waypoints in one frame, sending each one's messages.
        while (tween != null && !tween.isPaused && travel > 0 && pathContainer != null)
        {
            Vector3 to = points[target].position;
            Vector3 pos = transform.position;
            float dist = Vector3.Distance(pos, to);
            if (dist > travel)
            {
                transform.position = pos + (to - pos) * (travel / dist);
                return;
            }
            transform.position = to;
            travel -= dist;
            ArriveAt(target);
            if (waitLeft > 0) return;
        }
    }

    private void ArriveAt(int index)
    {
        Transform[] points = pathContainer.waypoints;
        if (index < _messages.Count)
        {
            foreach (string m in _messages[index].message.ToArray())
            {
                if (!string.IsNullOrEmpty(m))
                    gameObject.SendMessage(m, SendMessageOptions.DontRequireReceiver);
            }
        }
        if (tween == null || pathContainer == null)
            return;     // a message stopped or reset the move
        if (StopAtPoint != null && index < StopAtPoint.Length)
            waitLeft = StopAtPoint[index];

        int next = index + step;
        if (next < 0 || next >= points.Length)
        {
            if (looptype == LoopType.None || points.Length < 2)
            {
                tween = null;
                return;
            }
            if (looptype == LoopType.Loop)
            {
                next = 0;
                transform.position = points[0].position;
                target = 0;
                ArriveAt(0);
                return;
            }
            step = -step;
            next = index + step;
            if (next < 0 || next >= points.Length) { tween = null; return; }
        }
        target = next;
    }
}
