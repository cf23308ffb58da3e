// Part of the Unity engine stand-in: the KeyCode enum.
namespace UnityEngine
{
    public enum KeyCode
    {
        Tab = 9,
        Escape = 27,
        Equals = 61,
        A = 97,
        B = 98,
        C = 99,
        N = 110,
        Q = 113,
        R = 114,
        V = 118,
        X = 120,
        F1 = 282,
        F2 = 283,
        F3 = 284,
        Menu = 319    }
}
