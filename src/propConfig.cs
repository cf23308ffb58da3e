/// <summary>Prop marks on tide fish: None as Defines.PropType.prop_none; Similar and Chain as fish_tonglei and fish_lianxian.</summary>
public class propConfig
{
    public enum PropType
    {
        None = -1,
        DZ_Secreter = 15,
        Similar = 16,
        Chain = 17,
    }
}
