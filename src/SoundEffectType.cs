/********************************************
 * 
 * 音效类型
 * 
 ********************************************/

public enum soundEffectType
{
    /// <summary>
    /// Fire0 to Fire8 equal 0 to 8, so a gun index from 0 to 8 casts straight to its shot sound;
    /// index 9 would give Bg2 instead.
    /// </summary>
    Fire0 = 0,          //子弹射击音效 0号枪
    Fire1 = 1,          //子弹射击音效 1号枪
    Fire2 = 2,          //子弹射击音效 2号枪
    Fire3 = 3,          //子弹射击音效 3号枪
    Fire4 = 4,          //子弹射击音效 4号枪
    Fire5 = 5,          //子弹射击音效 5号枪
    Fire6 = 6,          //子弹射击音效 6号枪
    Fire7 = 7,          //子弹射击音效 7号枪
    Fire8 = 8,          //子弹射击音效 8号枪
    Bg2 = 9,            //普通场景背景音
    Bg3 = 10,           //蓝场景背景音
    Bg4 = 11,           //红场景背景音
    Bg7 = 12,           //普通boss场景背景音
    NormalButton = 13,  //旧按钮点击音效
    EnterDesk = 14,     //进入场景音效
    GetProp = 15,       //获得捕获道具音效
    ComeGroupFish = 16, //群鱼登场音效
    KillPartBomb = 17,  //局部炸弹音效
    KillScreenBomb = 18,    //全屏炸弹音效
    ChangeGunValue = 19,    //切换炮倍音效
    WeaponLevelUp = 20,     //武器升级音效
    UserLevelUp = 21,       //玩家升级音效
    PopCoin = 22,           //金币喷射音效
    FishDeadParticleSound = 23, //鱼的死亡音效
    BingoSound = 24,            //bingo音效
    Bomb = 25,                  //boss的爆炸音效
    CoinTurnSound = 26,         //金币轮盘跑马灯音效
    TurnTable = 27,             //轮盘音效
    CollisionSound = 28,        //碰撞音效
    SimilarDeadSound = 29,      //惊天大地音效
    ChainDeadSound = 30,        //连锁反应鱼的死亡音效

    //各类鱼进场的音效
    qiyu = 31,                              //小丑鱼
    haigui = 32,                            //海龟
    shiziyu = 33,                           //狮子鱼
    hetun = 34,                             //河豚
    denglongyu = 35,                        //灯笼鱼
    bianfuyu = 36,                          //蝙蝠鱼
    haitun = 37,                            //海豚
    shayu = 38,                             //鲨鱼
    dujiaojing = 39,                        //独脚金
    slong = 40,                             //S型的龙
    jubuzhadan = 41,                        //局部炸弹
    qupingzhadan = 42,                      //全屏炸弹
    longguiatt = 43,                        //龙龟攻击特效
    longguidie = 44,                        //龙龟死亡
    /// <summary>
    /// BgBoss = 45 sits among the fish entry sounds but continues the numbering after longguidie;
    /// new sounds take 57 or above rather than reuse a value.
    /// </summary>
    BgBoss = 45, //boss场景背景音

    //各类鱼的进攻和死亡音效
    ankAtt = 46,                            //安康鱼进攻
    ankDie = 47,                            //安康鱼死亡
    eyuAtt = 48,                            //恶鱼进攻
    eyuDie = 49,                            //恶鱼死亡
    pxAtt = 50,                             //屁虾进攻
    pxDie = 51,                             //屁虾死亡
    zhangyAtt = 52,                         //章鱼进攻
    zhangyDie = 53,                         //章鱼死亡
    jiguang = 54,                           //激光
    zuantouHit = 55,                        //钻头攻击
    /// <summary>
    /// dianman = 56 is the highest value; 0 to 56 have no gaps or repeats, so a table indexed by
    /// this enum needs 57 entries.
    /// </summary>
    dianman = 56,                           //点满
    killBXBossSound = 57,                   //宝箱boss死亡
}
