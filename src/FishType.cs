/// <summary>
/// Fish kinds the room treats specially, as the server numbers them (fishObject.Type, CFish.type, the dead-fish
/// lists). chain and martinFish are special kinds (fishObject.SpecialType), bignumFish a carried prop kind.
/// From books upward the fish are big: their death plays the big particle and shakes the camera.
/// </summary>
public enum FishType
{
    chain = 1,
    martinFish = 2,
    books = 13,
    bignumFish = 18,
    bombfish = 21,          //炸弹鱼：附近的鱼一起死
    FISH_PART_BOMB = 21,
    baoxiangboss = 22,      //宝箱boss：全屏的鱼一起死
    FISH_SCREEN_BOMB = 22,
    VolcanicFish = 27,
    Dispatcher = 28,
    TideBeginFish = 29,
}
