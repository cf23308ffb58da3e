// Part of the Unity engine stand-in: the KeyCode enum.
namespace UnityEngine
{
    public enum KeyCode
    {
        Tab = 9,
        Escape = 27,
        A = 97,
        B = 98,
        C = 99,
        N = 110,
        Menu = 319    }
}
