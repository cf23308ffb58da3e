using UnityEngine;

/// <summary>
/// Common base of Manager and View: a MonoBehaviour the facade's objects derive from.
/// </summary>
public class Base : MonoBehaviour
{
    public Base()
    {
    }
}
