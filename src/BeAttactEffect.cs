/*
 * Flashes a hit effect on a skinned mesh. Awake caches the first material of the
 * SkinnedMeshRenderer on this object or on a child, along with its original _Color. Play arms a
 * 0.4-second timer, but only if that material exists. Update counts the timer down, turning the
 * mesh red, then normal, then red, then normal again. Objects whose name starts with either listed
 * prefix toggle a child named Red instead of tinting; Start finds that child.
 */
using UnityEngine;

public class BeAttactEffect : MonoBehaviour
{
    /// <summary>
    /// Seconds left in the flash; 0 means idle.
    /// </summary>
    private float m_fTime = 0;
    private Material m_mat;
    /// <summary>
    /// Stays null for names without the two prefixes.
    /// </summary>
    private Transform mRedChange;
    //加红时，只能变到1,不能超过1,否则泛白而看不到效果,亮度不能大于1
    private float m_fColR = 1;
    private float m_fColG = 1;
    private float m_fColB = 1;

    void Start()
    {
        if (transform.name.StartsWith("14_middle_haitun") || transform.name.StartsWith("16_large_chuitousha"))
            mRedChange = transform.Find("Red");
    }
    void Awake()
    {
        if (m_mat == null)
        {
            SkinnedMeshRenderer skinMes = this.transform.GetComponent<SkinnedMeshRenderer>();
            if (skinMes == null)
            {
                skinMes = this.transform.GetComponentInChildren<SkinnedMeshRenderer>();
            }
            if (skinMes != null)
            {
                m_mat = skinMes.materials[0];
            }

            if (m_mat != null)
            {
                Color col = m_mat.GetColor("_Color");
                m_fColR = col.r;
                m_fColG = col.g;
                m_fColB = col.b;
            }
        }
    }

    void Update()
    {
        if (m_mat != null && m_fTime > 0)
        {
            Color col = m_mat.GetColor("_Color");

            m_fTime = m_fTime - Time.deltaTime;
            // Pure red has green 0, so checking green limits each step to one write per window:
            // red from 0.4 to 0.3 seconds, normal from 0.3 to 0.2, and red from 0.2 to 0.1.
            if (m_fTime > 0.3f && col.g >= m_fColG)
            {
                if (transform.name.StartsWith("14_middle_haitun") || transform.name.StartsWith("16_large_chuitousha"))
                {
                    mRedChange.gameObject.SetActive(true);
                }
                else
                {
                    m_mat.SetColor("_Color", new Color(1, 0, 0, 1));
                }
            }
            else if (m_fTime > 0.2f && m_fTime < 0.3f && col.g <= 0f)
            {
                if (transform.name.StartsWith("14_middle_haitun") || transform.name.StartsWith("16_large_chuitousha"))
                {
                    mRedChange.gameObject.SetActive(false);
                }
                else
                {
                    m_mat.SetColor("_Color", new Color(m_fColR, m_fColG, m_fColB, 1));
                }
            }
            else if (m_fTime > 0.1f && m_fTime < 0.2f && col.g >= m_fColG)
            {
                if (transform.name.StartsWith("14_middle_haitun") || transform.name.StartsWith("16_large_chuitousha"))
                {
                    mRedChange.gameObject.SetActive(true);
                }
                else
                {
                    m_mat.SetColor("_Color", new Color(1, 0, 0, 1));
                }
            }
            // Clamps the timer to 0 and restores the normal look, which ends the flash.
            if (m_fTime <= 0)
            {
                m_fTime = 0;
                if (transform.name.StartsWith("14_middle_haitun") || transform.name.StartsWith("16_large_chuitousha"))
                {
                    mRedChange.gameObject.SetActive(false);
                }
                else
                {
                    m_mat.SetColor("_Color", new Color(m_fColR, m_fColG, m_fColB, 1));
                }
            } 
        }
    }

    public void Reset()
    {
        // Stops the flash at once; Update then skips all work, so the current colour or Red child
        // state stays as it is.
        m_fTime = 0f;
    }

    public void Play()
    {
        if (m_mat != null)
        {
            m_fTime = 0.4f;
        }
    }

}
