using UnityEngine;

/// <summary>
/// A number that rolls up on its label to a target value; Complete hears the value when it stops.
/// The code uses only its Complete delegate (DelegateFactory).
/// </summary>
public class RollingComponent : MonoBehaviour
{
    public delegate void Complete(int value);
}
