// Stand-in for DOTween: the delegate types, the path type and the Path class the Lua glue names.
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum PathType { }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    public class Path
    {
        public DG.Tweening.PathType type;
        public Vector3[] wps;
        public int subdivisionsXSegment;
        public Color? gizmoColor;

        public Path(DG.Tweening.PathType type, Vector3[] waypoints, int subdivisionsXSegment, Color? gizmoColor = null)
        {
            this.type = type;
            wps = waypoints;
            this.subdivisionsXSegment = subdivisionsXSegment;
            this.gizmoColor = gizmoColor;
        }
    }
}
