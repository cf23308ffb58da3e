using UnityEngine;

namespace tk2dRuntime
{
	// Interface for polling / rebuilding sprite collections
	public interface ISpriteCollectionForceBuild
	{
		/// <summary>
		/// Polled to decide whether this object must rebuild after the given collection changes.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
