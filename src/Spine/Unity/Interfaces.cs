/*
 * Declares interfaces for components that expose a Spine Skeleton; one of them also raises
 * bone-update events.
 */
namespace Spine.Unity {
	/// <summary>
	/// Handlers receive the component that raised the event, so they can read its Skeleton.
	/// </summary>
	public delegate void UpdateBonesDelegate (ISkeletonAnimation animated);

	public interface ISkeletonAnimation {
		event UpdateBonesDelegate UpdateLocal;
		event UpdateBonesDelegate UpdateWorld;
		event UpdateBonesDelegate UpdateComplete;

		/// <summary>Returns the attached Spine.Skeleton.</summary> 
		Skeleton Skeleton{ get; }
	}

	public interface ISkeletonComponent {
		SkeletonDataAsset SkeletonDataAsset{ get; }
		Skeleton Skeleton{ get; }
	}
}
