/*
 * Declares two enums and a shop entry that finds its name label, icon and coin sprite on Awake and
 * writes the Android coin and cost strings on Start unless bigType is 3.
 */
using UnityEngine;

public enum DisType
{
    Exception,
    Disconnect,
}

public enum EnumDialogType
{
    None,
    succeed,
    fail,
}
public class UIShopItem : MonoBehaviour
{
    public UILabel coinLabel;
    public UILabel costLabel;

    public int bigType;
    public int smallType;
 
    public string androidCoin;
    public string androidCost;

    public string iosCoin;
    public string iosCost;
    public UILabel shopName;

    public UISprite iconName;

    public  UISprite coinPic;

	void Awake()
	{
		shopName = Util.Get<UILabel>(transform, "name");
		iconName = Util.Get<UISprite>(transform, "icon");
        coinPic = Util.Get<UISprite>(transform, "coinBg/coin");
	}

	void Start()
	{
        if      (bigType != 3)
        {
            // Prefixes are prepended to the raw strings, e.g. androidCoin 100 shows as x100.
            coinLabel.text = "x" + androidCoin;
            costLabel.text = "y" + androidCost;
        }   
	}
		
    public void InitShopItem()
    {
    }
}
