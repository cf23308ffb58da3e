using UnityEngine;

/// <summary>
/// Spins a fish of a round tide formation about its own axis while the formation moves.
/// </summary>
public class RotateFish : MonoBehaviour
{
    public float degreesPerSecond = 90f;

    void Update()
    {
        Vector3 angles = transform.localEulerAngles;
        transform.localEulerAngles = new Vector3(angles.x, angles.y, angles.z + degreesPerSecond * Time.deltaTime);
    }
}
