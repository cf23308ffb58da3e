/*
 * Declares a delegate type for callbacks that receive a Spine Event.
 */
using UnityEngine;

namespace Spine.Unity.Playables {
    public delegate void SpineEventDelegate (Event e);
}
