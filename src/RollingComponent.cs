using UnityEngine;

/// <summary>
/// A number that rolls up on its label to a target value; Complete hears the value when it stops.
/// </summary>
public class RollingComponent : MonoBehaviour
{
    public delegate void Complete(int value);

    public UILabel label;
    public float fDuration = 1.0f;
    public Complete onComplete;

    private int m_iFrom = 0;
    private int m_iTo = 0;
    private float m_fTime = -1f;

    public void Roll(int iFrom, int iTo)
    {
        m_iFrom = iFrom;
        m_iTo = iTo;
        m_fTime = 0f;
    }

    void Update()
    {
        if (m_fTime < 0f)
        {
            return;
        }
        m_fTime += Time.deltaTime;
        float f = fDuration > 0f ? Mathf.Clamp01(m_fTime / fDuration) : 1f;
        int iValue = (int)(m_iFrom + (m_iTo - m_iFrom) * f);
        if (label != null)
        {
            label.text = iValue.ToString();
        }
        if (f >= 1f)
        {
            m_fTime = -1f;
            if (onComplete != null)
            {
                onComplete(m_iTo);
            }
        }
    }
}
