/*
 * Card for one weapon in the warehouse grid. Awake caches its child widgets by name, and Init
 * fills icon, description, name, price and base value for a weapon id and wires clicks to
 * WareHouseDialogUI. Init shifts each id above 0 up by one, so grid slot 1 shows weapon 2, and
 * WareHouseDialogUI names the cards with the same shift.
 */
using UnityEngine;


public class WeaponItem : MonoBehaviour
{
    //金炮、铜炮等
    UISprite sprite_Bg;
    UISprite light_up;
    UISprite light_down;
    //炮类型icon
    UISprite icon;
    //炮描述
    UILabel describe;
    //炮名称
    UISprite weaponName;
    //标签
    UISprite hook;
    UISprite diamond;
    UISprite maxvalue;
    UISprite buttonBg;
    UISprite weigoumai;
    
    public int batteryType;
    public void Awake()
    {
        sprite_Bg = Util.Get<UISprite>(transform, "Sprite_bg");
        light_up = Util.Get<UISprite>(transform, "light_up");
        light_down = Util.Get<UISprite>(transform, "light_down");

        icon = Util.Get<UISprite>(transform, "icon");

        describe = Util.Get<UILabel>(transform, "describe");

        weaponName = Util.Get<UISprite>(transform, "name");

        hook = Util.Get<UISprite>(transform, "hook");

        diamond = Util.Get<UISprite>(transform, "diamond");

        maxvalue = Util.Get<UISprite>(transform, "MaxValue");

        buttonBg = Util.Get<UISprite>(transform, "buttonBg");
        weigoumai = Util.Get<UISprite>(transform, "weigoumai");
    }

    public void Init(int id)
    {
        // clickItem reads the weapon id back from this object's name, so the caller must name the
        // card item{id}.
        UIEventListener.Get(gameObject).onClick = WareHouseDialogUI.Instance.clickItem;
        if (id > 0)
        {
            // Ids above 0 shift up by one: Init(0) keeps 0, Init(1) gives 2, Init(2) gives 3.
            id ++;
        }
        batteryType = id;
        Singleton<AtlasMaster>.Instance.AssignSprite(icon, Singleton<HawkResource>.Instance.GetWeaponIconName(id), true);
        describe.text = Util.GetWeaponDescById(id);
        Singleton<AtlasMaster>.Instance.AssignSprite(weaponName, Singleton<HawkResource>.Instance.GetWeaponNamePic(id), true);
        // Starts with the not-purchased hook; WareHouseDialogUI restyles owned cards.
        Singleton<AtlasMaster>.Instance.AssignSprite(hook, "mine-tips-weigoumai", false);
        Util.Get<UILabel>(diamond, "cost").text = Util.GetWeaponPriceById(id).ToString();
        // The max-value label starts at the weapon's original value; initScene overwrites it for
        // owned weapons.
        Util.Get <UILabel>(maxvalue.transform, "Label").text = Util.GetWeaponInfoById(id).originalvalue.ToString();

        // The button's parent is this card, which is how clickPurchaseOrLevelUp reads batteryType.
        UIEventListener.Get(buttonBg.gameObject).onClick = WareHouseDialogUI.Instance.clickPurchaseOrLevelUp;
        // Hidden until the weapon is owned; initScene turns it on for owned cards.
        Util.Child(transform, "buttonBg/buttonBg_texp_pic").SetActive(false);
    }
}
