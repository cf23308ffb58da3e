using UnityEngine;

/// <summary>
/// Stores a fishObject reference, assigned in the Inspector or by other code.
/// </summary>
public class FishHitCollider : MonoBehaviour {

    public fishObject fishO;

}
