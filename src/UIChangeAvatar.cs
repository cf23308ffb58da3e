/*
 * Avatar-change panel. showView and closeView toggle the holder. updateAvatar sets the current
 * avatar sprite and highlights the matching item, and selectAvator records a clicked item's index
 * and moves the highlight to it. changeAvatar sends the chosen index through NetMgr, and Start
 * wires each item's click to selectAvator.
 */
using UnityEngine;
using MileZa.Net;


public class UIChangeAvatar : MonoBehaviour
{
	public  GameObject holder;      //要显示的panl
	public  UISprite nowAvatar;             //设置头像时修改的头像
	public UIAvatarItem[] items;
	int selectIndex = 0;        // 将要选择的头像
	void Start()
	{

        for (int i = 0; i < this.items.Length; i++)
        {
            //给每一个头像添加点击事件
            UIEventListener.Get(this.items[i].gameObject).onClick = this.selectAvator;
        }
	}

    public void showView()
    {
        this.holder.SetActive(true);
    }
	/// <summary>
	/// 修改头像
	/// </summary>
	/// <param name="index"> 头像类型</param>
	public void updateAvatar(int index)
	{
		// 根据id修改头像
		selectIndex = index;
		// Sprite names are avatar followed by the number, e.g. index 3 gives avatar3.
		nowAvatar.spriteName = "avatar" + index.ToString();

		for (int i = 0; i < this.items.Length; i++)
		{
            // Matching uses each item's own index field, not its position in the array; if no item
            // matches, every highlight is turned off.
            if (this.items[i].index == index)
            {
                this.items[i].selectEff.gameObject.SetActive(true);
            }
            else 
            {
                this.items[i].selectEff.gameObject.SetActive(false);
            }
		}
	}

    /// <summary>
    /// 关闭页面
    /// </summary>
    public void closeView()
    {
        this.holder.SetActive(false);
    }
    /// <summary>
    /// 选择头像
    /// </summary>
    /// <param name="go"></param>
	public void selectAvator(GameObject go)
	{
		// 点击选择
		UIAvatarItem item = go.GetComponent<UIAvatarItem>();
		for (int i = 0; i < this.items.Length; i++)
		{
			// 头像的选择边框取消
            if (this.items[i].selectEff.gameObject.activeSelf == true)
            {
                this.items[i].selectEff.gameObject.SetActive(false);
            }
		}
        item.selectEff.gameObject.SetActive(true);
		// 记住选取的头像id
		this.selectIndex = item.index;
	}

	// 点击确定修改头像
	public void changeAvatar()
	{
		// Sends selectIndex as last set by updateAvatar or a click; it is 0 if neither has run.
		NetMgr.GetSingletonPtr().SendModifyImageindex(selectIndex);
	}
}
