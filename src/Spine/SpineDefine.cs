/*
 * Declares Spine's blend, mix, position, rotate, spacing and texture wrap enums and a bit-flag
 * transform mode. It also holds interfaces for updatable objects, ordered constraints, bone and
 * slot timelines, renderer objects and texture loading.
 */
namespace Spine
{
    public enum BlendMode
    {
        Normal,
        Additive,
        Multiply,
        Screen
    }

    public enum MixBlend
    {
        Setup,
        First,
        Replace,
        Add
    }

    public enum MixDirection
    {
        In,
        Out
    }

    public enum PositionMode
    {
        Fixed,
        Percent
    }

    public enum RotateMode
    {
        Tangent,
        Chain,
        ChainScale
    }

    public enum SpacingMode
    {
        Length,
        Fixed,
        Percent
    }

    public enum TextureWrap
    {
        MirroredRepeat,
        ClampToEdge,
        Repeat
    }

    /// <summary>
    /// The transform modes combine bits: OnlyTranslation 7 is 1|2|4 and NoScaleOrReflection 6 is
    /// 2|4. HasFlag(NoScale) is true for both, since 7&amp;2 and 6&amp;2 both give 2. Bit 4 alone
    /// has no name.
    /// </summary>
    [System.Flags]
    public enum TransformMode
    {
        Normal = 0,
        OnlyTranslation = 7,
        NoRotationOrReflection = 1,
        NoScale = 2,
        NoScaleOrReflection = 6,
    }

    public interface IUpdatable
    {
        void Update();
    }

    /// <summary>
    /// Constraints are updatable and also expose an Order value.
    /// </summary>
    public interface IConstraint : IUpdatable
    {
        int Order { get; }
    }

    public interface IBoneTimeline
    {
        int BoneIndex { get; }
    }

    public interface ISlotTimeline
    {
        int SlotIndex { get; }
    }

    public interface IHasRendererObject
    {
        object RendererObject { get; set; }
    }

    public interface TextureLoader
    {
        void Load(AtlasPage page, string path);
        void Unload(object texture);
    }
}
