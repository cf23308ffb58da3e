using UnityEngine;

/// <summary>
/// Singleton component. Instance returns the awake instance, else one found in the scene, else null:
/// the code tests scene singletons for null (gameScene, bulletManager, fishManager), so none is made here.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = Object.FindObjectOfType<T>();
            }
            return s_instance;
        }
    }

    protected virtual void Awake()
    {
        s_instance = this as T;
        DoMyAwake();
    }

    public virtual void DoMyAwake()
    {
    }

    protected virtual void OnDestroy()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
    }
}
