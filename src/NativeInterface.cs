using UnityEngine;

/// <summary>
/// The object that native (Android/iOS) callbacks are sent to by name.
/// The messages it takes are in NativeInterface.2.cs.
/// </summary>
public partial class NativeInterface : MonoBehaviour
{
}
