namespace GameX
{
    /// <summary>
    /// SDKManager's base. Callers reach it as the global Singleton&lt;SDKManager&gt;, so both names
    /// share one instance.
    /// </summary>
    public class Singleton<T> : global::Singleton<T> where T : class, new()
    {
    }
}
