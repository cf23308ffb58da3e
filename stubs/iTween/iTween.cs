// Stand-in for iTween: the tweens the game starts (MoveTo, ScaleFrom, ScaleBy, RotateTo, ValueTo, Stop), run by the loop's time.
using System.Collections;
using UnityEngine;

/// <summary>
/// Each call adds one iTween component to the target. It waits "delay", sends "onstart", moves the value from
/// its start to its end over "time" with the ease, sends "onupdate" with the value (ValueTo), and at the end
/// sends "oncomplete" with "oncompleteparams" to "oncompletetarget" (the target by default), then removes itself.
/// </summary>
public class iTween : MonoBehaviour
{
    /// <summary>
    /// This stub has only five ease types, fewer than iTween, and Ease turns any value it does not
    /// name into easeOutBack.
    /// </summary>
    public enum EaseType { linear, easeInSine, easeOutSine, easeInOutSine, easeOutBack }

    private enum Kind { Move, Scale, Rotate, Value }

    private Kind kind;
    private Hashtable args;
    private float delay, time, elapsed;
    private bool started, isLocal;
    /// <summary>
    /// When no "easetype" is passed, the ease here is easeOutSine, whereas iTween's default is
    /// easeOutExpo.
    /// </summary>
    private EaseType ease = EaseType.easeOutSine;
    private Vector3 from, to;
    private Vector3[] path;
    private float fromValue, toValue;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        // With an odd number of arguments this stub drops the last one and still returns the
        // table, whereas iTween logs an error and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2)
            h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, args, Kind.Move);
        object pos = args["position"];
        t.to = pos is Transform ? ((Transform)pos).position : (Vector3)pos;
        // A path here is walked as straight segments between its points, whereas iTween moves
        // along a curve drawn through them.
        t.path = args["path"] as Vector3[];
    }

    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, args, Kind.Scale);
        t.to = target.transform.localScale;
        t.from = (Vector3)args["scale"];
        target.transform.localScale = t.from;
    }

    public static void ScaleBy(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, args, Kind.Scale);
        t.by = (Vector3)args["amount"];
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, args, Kind.Rotate);
        t.to = (Vector3)args["rotation"];
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, args, Kind.Value);
        t.fromValue = System.Convert.ToSingle(args["from"]);
        t.toValue = System.Convert.ToSingle(args["to"]);
    }

    /// <summary>Stops every tween running on the target; nothing more is sent.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>())
        {
            t.args = null;
            Destroy(t);
        }
    }

    private Vector3 by;

    private static iTween Launch(GameObject target, Hashtable args, Kind kind)
    {
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        t.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        t.delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0f;
        // Only an EaseType value is taken here, whereas iTween also accepts the ease's name as a
        // string.
        if (args.ContainsKey("easetype")) t.ease = (EaseType)args["easetype"];
        t.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
        return t;
    }

    void Update()
    {
        if (args == null) return;
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!started)
        {
            started = true;
            Begin();
            Send(args, "onstart", "onstarttarget", "onstartparams");
        }
        elapsed += Time.deltaTime;
        float p = time <= 0 ? 1f : Mathf.Clamp01(elapsed / time);
        Apply(Ease(p));
        if (args == null) return;
        if (p >= 1f)
        {
            Hashtable a = args;
            args = null;
            Destroy(this);
            Send(a, "oncomplete", "oncompletetarget", "oncompleteparams");
        }
    }

    private void Begin()
    {
        switch (kind)
        {
            case Kind.Move:
                from = isLocal ? transform.localPosition : transform.position;
                break;
            case Kind.Scale:
                if (args.ContainsKey("amount"))
                {
                    from = transform.localScale;
                    to = new Vector3(from.x * by.x, from.y * by.y, from.z * by.z);
                }
                break;
            case Kind.Rotate:
                from = isLocal ? transform.localEulerAngles : transform.eulerAngles;
                break;
        }
    }

    private void Apply(float e)
    {
        switch (kind)
        {
            case Kind.Move:
                Vector3 pos = path != null && path.Length > 1 ? OnPath(e) : Vector3.LerpUnclamped(from, to, e);
                if (isLocal) transform.localPosition = pos; else transform.position = pos;
                break;
            case Kind.Scale:
                transform.localScale = Vector3.LerpUnclamped(from, to, e);
                break;
            case Kind.Rotate:
                // Euler angles are blended component by component, so 350 to 10 turns the long way
                // round, whereas iTween's RotateTo takes the shorter turn.
                Vector3 r = Vector3.LerpUnclamped(from, to, e);
                if (isLocal) transform.localEulerAngles = r; else transform.eulerAngles = r;
                break;
            case Kind.Value:
                float v = fromValue + (toValue - fromValue) * e;
                GameObject target = args["onupdatetarget"] as GameObject ?? gameObject;
                if (args.ContainsKey("onupdate"))
                    target.SendMessage((string)args["onupdate"], v, SendMessageOptions.DontRequireReceiver);
                break;
        }
    }

    // A point on the broken line through the path's points, by the share e of its length.
    private Vector3 OnPath(float e)
    {
        float total = 0;
        for (int i = 1; i < path.Length; i++) total += Vector3.Distance(path[i - 1], path[i]);
        float want = Mathf.Clamp01(e) * total;
        for (int i = 1; i < path.Length; i++)
        {
            float seg = Vector3.Distance(path[i - 1], path[i]);
            if (want <= seg || i == path.Length - 1)
                return seg <= 0 ? path[i] : Vector3.Lerp(path[i - 1], path[i], want / seg);
            want -= seg;
        }
        return path[path.Length - 1];
    }

    private void Send(Hashtable a, string key, string targetKey, string paramKey)
    {
        if (!a.ContainsKey(key)) return;
        GameObject target = a[targetKey] as GameObject ?? gameObject;
        object param = a[paramKey];
        if (param != null) target.SendMessage((string)a[key], param, SendMessageOptions.DontRequireReceiver);
        else target.SendMessage((string)a[key], SendMessageOptions.DontRequireReceiver);
    }

    private float Ease(float p)
    {
        switch (ease)
        {
            case EaseType.linear: return p;
            case EaseType.easeInSine: return 1f - Mathf.Cos(p * Mathf.PI / 2f);
            case EaseType.easeOutSine: return Mathf.Sin(p * Mathf.PI / 2f);
            case EaseType.easeInOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * p) - 1f);
            default:
                const float s = 1.70158f;
                float q = p - 1f;
                return q * q * ((s + 1f) * q + s) + 1f;
        }
    }
}
