/// <summary>
/// Items a dead fish can carry (fishObject.PropType). The four prop items are the room's prop slots 0-3
/// (PropType.PROP_FREEZE..PROP_FENGBAO); the diamond has Defines.PropType.diamond's id.
/// </summary>
public enum GameItemType
{
    ITYPE_999RATEUP = 0,
    ITYPE_THROU = 1,
    ITYPE_AOEBOMB = 2,
    ITYPE_LASER = 3,
    ITYPE_DIAMAND = 4,
    ITYPE_RAYCANNON = 6,
    ITYPE_995COIN = 7,
    ITYPE_SKILL_MIN_ITEM = 31,
    ITYPE_SKILL_MAX_ITEM = 32,
    ITYPE_SKILL_AIM_ITEM = 33,
    ITYPE_SKILL_COOLDOWN_ITEM = 34,
    ITYPE_SKILL_DOUBLE_ITEM = 35,
}
