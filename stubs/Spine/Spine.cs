// Stand-in for the Spine runtime (spine-csharp): the types the game and its Lua glue name, with a small animation state.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class ExposedList<T> : List<T> { }

    public class AtlasPage { public string name; }

    public class SkeletonData
    {
        public string Name;
        public List<Animation> Animations = new List<Animation>();
        public Animation FindAnimation(string name) { return Animations.Find(a => a.Name == name); }
    }

    public class Animation
    {
        public string Name;
        public float Duration;
        public Animation(string name, float duration) { Name = name; Duration = duration; }
    }

    public class Bone
    {
        public Bone Parent;
        public float X, Y, Rotation;
        public float A = 1, B, C, D = 1, WorldX, WorldY;

        public void WorldToLocal(float worldX, float worldY, out float localX, out float localY)
        {
            float inv = 1 / (A * D - B * C), x = worldX - WorldX, y = worldY - WorldY;
            localX = x * D * inv - y * B * inv;
            localY = y * A * inv - x * C * inv;
        }
    }

    public class Slot
    {
        public Bone Bone;
        public string Name;
        public float R = 1, G = 1, B = 1, A = 1, R2, G2, B2;
        public Attachment Attachment;
        public SlotSetup Data = new SlotSetup();
    }

    /// <summary>A slot's setup pose.</summary>
    public class SlotSetup
    {
        public float R = 1, G = 1, B = 1, A = 1;
        public string AttachmentName;
    }

    public class Skeleton
    {
        public SkeletonData Data = new SkeletonData();
        public List<Slot> Slots = new List<Slot>();
        public List<Slot> DrawOrder = new List<Slot>();
        public Skin Skin;
        public float R = 1, G = 1, B = 1, A = 1, ScaleX = 1, ScaleY = 1;
    }

    public class Skin
    {
        public string Name;
        public readonly Dictionary<KeyValuePair<string, string>, Attachment> Attachments = new Dictionary<KeyValuePair<string, string>, Attachment>();   // (slot name, attachment name)
    }

    public abstract class Attachment
    {
        public string Name;
        protected Attachment(string name) { Name = name; }
    }

    public abstract class VertexAttachment : Attachment
    {
        public int[] Bones;
        public float[] Vertices = new float[0];
        protected VertexAttachment(string name) : base(name) { }
    }

    public class RegionAttachment : Attachment
    {
        public float R = 1, G = 1, B = 1, A = 1;
        public object RendererObject;
        public RegionAttachment(string name) : base(name) { }
    }

    public class MeshAttachment : VertexAttachment
    {
        public float R = 1, G = 1, B = 1, A = 1;
        public object RendererObject;
        public MeshAttachment(string name) : base(name) { }
    }

    public class PointAttachment : Attachment
    {
        public float X, Y;
        public PointAttachment(string name) : base(name) { }
    }

    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; private set; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
        public string AudioPath { get; set; }
        public float Volume { get; set; }
        public float Balance { get; set; }
    }

    public class Event
    {
        public float Time;
    }

    public class EventTimeline
    {
        public EventTimeline(int frameCount)
        {
            Frames = new float[frameCount];
            Events = new Event[frameCount];
        }

        public int PropertyId { get { return 7 << 24; } }
        public int FrameCount { get { return Frames.Length; } }
        public float[] Frames { get; set; }
        public Event[] Events { get; set; }

        public void SetFrame(int frameIndex, Event e)
        {
            Frames[frameIndex] = e.Time;
            Events[frameIndex] = e;
        }

        /// <summary>Adds the events whose frame lies in (lastTime, time] to firedEvents.</summary>
        public void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha, MixBlend blend, MixDirection direction)
        {
            // Frames are tested only against the span from lastTime to time, so when lastTime is
            // past time after a loop wraps, nothing fires; the Spine runtime fires the events from
            // lastTime to the end and then those from the start up to time.
            if (firedEvents == null) return;
            for (int i = 0; i < Frames.Length; i++)
                if (Frames[i] > lastTime && Frames[i] <= time) firedEvents.Add(Events[i]);
        }
    }

    public class TrackEntry
    {
        public int TrackIndex;
        public Animation Animation;
        public bool Loop;
        public float TrackTime;
        public float AnimationEnd;
        internal bool completed;
    }

    /// <summary>
    /// One entry a track. Update advances the tracks by delta × TimeScale; a track that reaches its animation's
    /// end raises Complete (once for a clip that does not loop, at each end for one that loops).
    /// </summary>
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        public event TrackEntryDelegate Start, End, Complete;

        public float TimeScale = 1;
        public SkeletonData Data;
        private readonly List<TrackEntry> tracks = new List<TrackEntry>();

        /// <summary>Clip length used when the skeleton data has no such animation (the art is not shipped).</summary>
        public const float DefaultDuration = 1f;

        public AnimationState(SkeletonData data) { Data = data; }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animation anim = Data != null ? Data.FindAnimation(animationName) : null;
            // An unknown name gets a clip of DefaultDuration, where the Spine runtime throws an
            // ArgumentException for an animation it cannot find.
            if (anim == null) anim = new Animation(animationName, DefaultDuration);
            while (tracks.Count <= trackIndex) tracks.Add(null);
            if (tracks[trackIndex] != null && End != null) End(tracks[trackIndex]);
            TrackEntry entry = new TrackEntry { TrackIndex = trackIndex, Animation = anim, Loop = loop, AnimationEnd = anim.Duration };
            tracks[trackIndex] = entry;
            if (Start != null) Start(entry);
            return entry;
        }

        public void Update(float delta)
        {
            delta *= TimeScale;
            if (delta <= 0) return;
            foreach (TrackEntry e in tracks.ToArray())
            {
                if (e == null) continue;
                float before = e.TrackTime;
                e.TrackTime += delta;
                if (e.AnimationEnd <= 0) continue;
                bool done = e.Loop ? (int)(e.TrackTime / e.AnimationEnd) > (int)(before / e.AnimationEnd)
                                   : !e.completed && e.TrackTime >= e.AnimationEnd;
                if (done)
                {
                    e.completed = true;
                    if (Complete != null) Complete(e);
                }
            }
        }
    }

    public static class SkeletonExtensions
    {
        public static bool IsWeighted(VertexAttachment va) { return va.Bones != null && va.Bones.Length > 0; }
        public static bool IsRenderable(Attachment a) { return a is RegionAttachment || a is MeshAttachment; }
        public static bool InheritsRotation(TransformMode mode) { return ((int)mode & 1) == 0; }
        public static bool InheritsScale(TransformMode mode) { return ((int)mode & 2) == 0; }

        public static void SetDrawOrderToSetupPose(Skeleton skeleton)
        {
            skeleton.DrawOrder.Clear();
            skeleton.DrawOrder.AddRange(skeleton.Slots);
        }

        public static void SetSlotAttachmentsToSetupPose(Skeleton skeleton)
        {
            foreach (Slot s in skeleton.Slots) SetAttachmentToSetupPose(s, skeleton);
        }

        public static void SetColorToSetupPose(Slot slot)
        {
            slot.R = slot.Data.R; slot.G = slot.Data.G; slot.B = slot.Data.B; slot.A = slot.Data.A;
        }

        /// <summary>
        /// With no skeleton the lookup is skipped, so this overload always leaves the slot with no
        /// attachment; spine-unity's version looks the setup attachment up through the slot's
        /// skeleton.
        /// </summary>
        public static void SetAttachmentToSetupPose(Slot slot) { SetAttachmentToSetupPose(slot, null); }

        private static void SetAttachmentToSetupPose(Slot slot, Skeleton skeleton)
        {
            slot.Attachment = null;
            // Only the skeleton's own skin is searched; Spine's lookup falls back to the data's
            // default skin, which this stub does not have.
            if (slot.Data.AttachmentName == null || skeleton == null || skeleton.Skin == null) return;
            Attachment a;
            if (skeleton.Skin.Attachments.TryGetValue(new KeyValuePair<string, string>(slot.Name, slot.Data.AttachmentName), out a))
                slot.Attachment = a;
        }

        public static void SetSlotAttachmentToSetupPose(Skeleton skeleton, int slotIndex)
        {
            SetAttachmentToSetupPose(skeleton.Slots[slotIndex], skeleton);
        }

        public static void PoseWithAnimation(Skeleton skeleton, string animationName, float time, bool loop = false)
        {
            Animation a = skeleton.Data.FindAnimation(animationName);
            if (a != null) PoseSkeleton(a, skeleton, time, loop);
        }

        /// <summary>The animation's timelines are art; posing keeps the setup pose.</summary>
        public static void PoseSkeleton(Animation animation, Skeleton skeleton, float time, bool loop = false)
        {
            SetKeyedItemsToSetupPose(animation, skeleton);
        }

        public static void SetKeyedItemsToSetupPose(Animation animation, Skeleton skeleton)
        {
            // This resets the color of every slot and nothing else, whereas the Spine runtime
            // resets just the bones, slots and draw order that the animation keys.
            foreach (Slot s in skeleton.Slots) SetColorToSetupPose(s);
        }

        public static void AllowImmediateQueue(TrackEntry trackEntry)
        {
            if (trackEntry.TrackTime <= 0) trackEntry.TrackTime = 0.0001f;
        }

        public static void FindNamesForSlot(Skin skin, string slotName, SkeletonData skeletonData, List<string> results)
        {
            foreach (Attachment a in AttachmentsOf(skin, slotName)) results.Add(a.Name);
        }

        public static void FindAttachmentsForSlot(Skin skin, string slotName, SkeletonData skeletonData, List<Attachment> results)
        {
            results.AddRange(AttachmentsOf(skin, slotName));
        }

        private static List<Attachment> AttachmentsOf(Skin skin, string slotName)
        {
            List<Attachment> found = new List<Attachment>();
            if (skin != null)
                foreach (KeyValuePair<KeyValuePair<string, string>, Attachment> kv in skin.Attachments)
                    if (kv.Key.Key == slotName) found.Add(kv.Value);
            return found;
        }
    }
}
