/*
 * Keeps one GuideMng per game. Instance first looks for a "guideManager" object. If none exists,
 * it creates one, adds the component and keeps it across scene loads. If one exists, it takes that
 * object's component. Init sets m_bInit on its first call, and later calls return at once.
 */
using UnityEngine;
using MileZa.Net;

public class GuideMng : MonoBehaviour
{
    static GuideMng _instance = null;
    bool m_bInit = false;
    public const byte Map1GuideStep = 10;
    public int m_curGuideStep = 0;

    public static GuideMng Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject obj;
                obj = GameObject.Find("guideManager");
                if (obj == null)
                {
                    obj = new GameObject("guideManager");
                    _instance = obj.AddComponent<GuideMng>();
                    // Only an object created here is marked to survive scene loads. A found object
                    // keeps its own lifetime.
                    DontDestroyOnLoad(_instance.gameObject);
                }
                else
                {
                    _instance = obj.GetComponent<GuideMng>();
                }
            }
            return _instance;
        }
    }


    void Start()
    {
    }

    void Update()
    {
    }

    public void Init()
    {
        // Repeat calls return here, so only the first call sets m_bInit.
        if (m_bInit == true) { return; }
        m_bInit = true;
    }
}
