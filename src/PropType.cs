/// <summary>
/// Prop ids as flyObject shows them: the four slot props first (Defines.PropType: 1 auto, 2 lock), the bombs
/// with Defines.PropType's bomb ids 41-45.
/// </summary>
public enum PropType
{
    PROP_FREEZE = 0,
    PROP_AUTO = 1,
    PROP_LOCK = 2,
    PROP_FENGBAO = 3,
    PROP_SHOUJI = 9,
    PROP_TURNTABLE = 10,
    PROP_BOMB_1 = 41,
    PROP_BOMB_2 = 42,
    PROP_BOMB_3 = 43,
    PROP_BOMB_4 = 44,
    PROP_BOMB_5 = 45,
    PROP_FENGBAO_BULLET = 46,
    PROP_SZ_BULLET = 47,
    PROP_SZ = 48,
}
