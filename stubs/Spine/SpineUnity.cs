// Stand-in for spine-unity: SkeletonRenderer, SkeletonAnimation (its AnimationState advanced by the loop), and the Unity-side extensions.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        /// <summary>
        /// quiet is ignored and the same empty SkeletonData comes back on each call; spine-unity
        /// reads the asset's skeleton file and can return null.
        /// </summary>
        public SkeletonData GetSkeletonData(bool quiet) { return data; }
        private readonly SkeletonData data = new SkeletonData();
    }

    public class MeshGenerator { }

    public class SkeletonRendererInstruction { }

    public class SkeletonRenderer : MonoBehaviour, ISkeletonComponent
    {
        public delegate void InstructionDelegate(SkeletonRendererInstruction instruction);
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);

        public SkeletonDataAsset skeletonDataAsset;
        public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }

        protected Skeleton skeleton;
        public Skeleton Skeleton
        {
            get
            {
                // Made on first read with only Data set; spine-unity's getter runs Initialize,
                // which builds the skeleton from the asset's data.
                if (skeleton == null)
                {
                    skeleton = new Skeleton();
                    if (skeletonDataAsset != null) skeleton.Data = skeletonDataAsset.GetSkeletonData(true);
                }
                return skeleton;
            }
        }
    }

    /// <summary>Advances its AnimationState with the loop's time each frame.</summary>
    public class SkeletonAnimation : SkeletonRenderer, ISkeletonAnimation, IAnimationStateComponent
    {
        public event UpdateBonesDelegate UpdateLocal, UpdateWorld, UpdateComplete;

        private AnimationState state;
        public AnimationState AnimationState
        {
            get
            {
                if (state == null) state = new AnimationState(Skeleton.Data);
                return state;
            }
        }

        void Update()
        {
            // Only the state advances here; spine-unity's Update also applies it to the skeleton
            // and updates world transforms, so no animation reaches the bones.
            AnimationState.Update(Time.deltaTime);
            if (UpdateLocal != null) UpdateLocal(this);
            if (UpdateWorld != null) UpdateWorld(this);
            if (UpdateComplete != null) UpdateComplete(this);
        }
    }

    public class SkeletonUtility : MonoBehaviour
    {
        public delegate void SkeletonUtilityDelegate();
    }

    public static class SkeletonExtensions
    {
        public static Color GetColor(this Skeleton s) { return new Color(s.R, s.G, s.B, s.A); }
        public static Color GetColor(this RegionAttachment a) { return new Color(a.R, a.G, a.B, a.A); }
        public static Color GetColor(this MeshAttachment a) { return new Color(a.R, a.G, a.B, a.A); }
        public static Color GetColor(this Slot s) { return new Color(s.R, s.G, s.B, s.A); }
        public static Color GetColorTintBlack(this Slot s) { return new Color(s.R2, s.G2, s.B2, 1); }

        public static void SetColor(this Skeleton s, Color c) { s.R = c.r; s.G = c.g; s.B = c.b; s.A = c.a; }
        public static void SetColor(this Skeleton s, Color32 c) { SetColor(s, (Color)c); }
        public static void SetColor(this Slot s, Color c) { s.R = c.r; s.G = c.g; s.B = c.b; s.A = c.a; }
        public static void SetColor(this Slot s, Color32 c) { SetColor(s, (Color)c); }
        public static void SetColor(this RegionAttachment a, Color c) { a.R = c.r; a.G = c.g; a.B = c.b; a.A = c.a; }
        public static void SetColor(this RegionAttachment a, Color32 c) { SetColor(a, (Color)c); }
        public static void SetColor(this MeshAttachment a, Color c) { a.R = c.r; a.G = c.g; a.B = c.b; a.A = c.a; }
        public static void SetColor(this MeshAttachment a, Color32 c) { SetColor(a, (Color)c); }

        public static void SetLocalScale(this Skeleton s, Vector2 scale) { s.ScaleX = scale.x; s.ScaleY = scale.y; }
        public static Vector2 GetLocalScale(this Skeleton s) { return new Vector2(s.ScaleX, s.ScaleY); }

        public static void SetLocalPosition(this Bone b, Vector2 p) { b.X = p.x; b.Y = p.y; }
        public static void SetLocalPosition(this Bone b, Vector3 p) { b.X = p.x; b.Y = p.y; }
        public static Vector2 GetLocalPosition(this Bone b) { return new Vector2(b.X, b.Y); }
        public static Vector2 GetSkeletonSpacePosition(this Bone b) { return new Vector2(b.WorldX, b.WorldY); }

        public static Vector2 GetSkeletonSpacePosition(this Bone b, Vector2 boneLocal)
        {
            return new Vector2(b.A * boneLocal.x + b.B * boneLocal.y + b.WorldX, b.C * boneLocal.x + b.D * boneLocal.y + b.WorldY);
        }

        public static Vector3 GetWorldPosition(this Bone b, Transform t) { return t.TransformPoint(new Vector3(b.WorldX, b.WorldY)); }
        public static Vector3 GetWorldPosition(this Bone b, Transform t, float positionScale) { return t.TransformPoint(new Vector3(b.WorldX * positionScale, b.WorldY * positionScale)); }
        public static Vector3 GetWorldPosition(this PointAttachment p, Bone b, Transform t) { return t.TransformPoint(GetSkeletonSpacePosition(b, new Vector2(p.X, p.Y))); }
        public static Vector3 GetWorldPosition(this PointAttachment p, Slot s, Transform t) { return GetWorldPosition(p, s.Bone, t); }

        public static Quaternion GetQuaternion(this Bone b) { return Quaternion.Euler(0, 0, Mathf.Atan2(b.C, b.A) * Mathf.Rad2Deg); }
        public static Quaternion GetLocalQuaternion(this Bone b) { return Quaternion.Euler(0, 0, b.Rotation); }

        public static Matrix4x4 GetMatrix4x4(this Bone b)
        {
            Matrix4x4 m = Matrix4x4.identity;
            m.m00 = b.A; m.m01 = b.B; m.m03 = b.WorldX;
            m.m10 = b.C; m.m11 = b.D; m.m13 = b.WorldY;
            return m;
        }

        public static void GetWorldToLocalMatrix(this Bone b, out float ia, out float ib, out float ic, out float id)
        {
            float inv = 1 / (b.A * b.D - b.B * b.C);
            ia = inv * b.D; ib = inv * -b.B; ic = inv * -b.C; id = inv * b.A;
        }

        public static Vector2 WorldToLocal(this Bone b, Vector2 world)
        {
            float x, y;
            b.WorldToLocal(world.x, world.y, out x, out y);
            return new Vector2(x, y);
        }

        public static Vector2 SetPositionSkeletonSpace(this Bone b, Vector2 skeletonSpace)
        {
            Vector2 local = b.Parent == null ? skeletonSpace : WorldToLocal(b.Parent, skeletonSpace);
            b.X = local.x; b.Y = local.y;
            return local;
        }

        public static Material GetMaterial(this Attachment a)
        {
            // RendererObject itself is taken as the Material; spine-unity casts it to AtlasRegion
            // and returns its page's renderer object.
            object r = a is RegionAttachment ? ((RegionAttachment)a).RendererObject : a is MeshAttachment ? ((MeshAttachment)a).RendererObject : null;
            return r as Material;
        }

        public static Vector2[] GetLocalVertices(this VertexAttachment va, Slot slot, Vector2[] buffer)
        {
            // Each Vertices pair is read as a point and slot is ignored; spine-unity also handles
            // weighted and deformed vertices.
            int n = va.Vertices.Length / 2;
            if (buffer == null || buffer.Length < n) buffer = new Vector2[n];
            for (int i = 0; i < n; i++) buffer[i] = new Vector2(va.Vertices[2 * i], va.Vertices[2 * i + 1]);
            return buffer;
        }

        public static Vector2[] GetWorldVertices(this VertexAttachment va, Slot slot, Vector2[] buffer)
        {
            buffer = GetLocalVertices(va, slot, buffer);
            for (int i = 0; i < buffer.Length; i++) buffer[i] = GetSkeletonSpacePosition(slot.Bone, buffer[i]);
            return buffer;
        }
    }
}
