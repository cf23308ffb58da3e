/*
 * Drives one avatar cell inside a UserInfoModifyUI. SetHeadImgInfo binds a prefab instance and
 * loads sprite "avatar" plus the index, so index 3 gives "avatar3". It marks the cell in use when
 * the index matches the player's avatar. The parent's m_preSelectImg holds the one cell showing
 * the select mark, and UpdateUI re-syncs the in-use mark.
 */
using UnityEngine;

public class HeadImgInfo : UIBase {

	UISprite m_spHead;
	GameObject m_objUseImg;
	GameObject m_objSelect;
	int m_iIdx;
	UserInfoModifyUI m_parent;
	
	public void SetHeadImgInfo(int iIdx, GameObject obj, UserInfoModifyUI parent)
	{
		GameObject subObj = obj.transform.Find("SpriteBg").gameObject;
		UIEventListener.Get(subObj).onClick = onHeadImgClick;

		m_spHead = obj.transform.Find("Sprite_Icon").GetComponent<UISprite>();
		Singleton<AtlasMaster>.Instance.AssignSprite(this.m_spHead, "avatar" + iIdx, false);

		m_iIdx = iIdx;

		m_objUseImg = obj.transform.Find("Sprite_Use").gameObject;
		m_objUseImg.SetActive(false);		
		
		m_objSelect = obj.transform.Find("Sprite_Select").gameObject;			
		m_objSelect.SetActive(false);
		
		if(gameInfo.getInstance().UserSelf.Avator == m_iIdx)
		{
			m_objUseImg.SetActive(true);
		}

		m_parent = parent;
	}

	void onHeadImgClick(GameObject obj)
	{
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);

        // The avatar already in use cannot be picked again, so clicking it only plays the sound.
        if (m_objUseImg.activeSelf)
        {
            return;
        }

		// Clearing the previous cell before storing this one keeps at most one select mark
		// visible.
		if(m_parent.m_preSelectImg != null)
		{
			m_parent.m_preSelectImg.Reset();
		}

		m_parent.m_preSelectImg = transform.GetComponent<HeadImgInfo>();		
		m_objSelect.SetActive(true);
	}

	public void Reset()
	{
		m_objSelect.SetActive(false);
	}

	public void UpdateUI()
	{
		if(gameInfo.getInstance().UserSelf.Avator != m_iIdx)
		{
			m_objUseImg.SetActive(false);
		}
		else
		{
			m_objUseImg.SetActive(true);
		}
	}

	public int HeadImgIdx
	{
		get
		{
			return m_iIdx;
		}
	}
}
