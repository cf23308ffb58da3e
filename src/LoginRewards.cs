using UnityEngine;

/// <summary>
/// One day's slot of the login award: the coin amount it gives and the seal shown once it is taken.
/// </summary>
public class LoginRewards : MonoBehaviour
{
    public UISprite m_Sprite_Seal;
    public UILabel m_Label_Num;

    public void Init(bool bSealed, string strNum)
    {
        if (m_Sprite_Seal == null)
        {
            m_Sprite_Seal = transform.Find("Sprite_Seal").GetComponent<UISprite>();
        }
        if (m_Label_Num == null)
        {
            m_Label_Num = transform.Find("Label").GetComponent<UILabel>();
        }
        m_Sprite_Seal.gameObject.SetActive(bSealed);
        m_Label_Num.text = strNum;
    }
}
