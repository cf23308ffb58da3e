using UnityEngine;

/// <summary>
/// The object that native (Android/iOS) callbacks are sent to by name.
/// </summary>
public class NativeInterface : MonoBehaviour
{
}
