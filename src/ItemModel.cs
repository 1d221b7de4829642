
public enum ItemMainType
{
    None = 0,
    Skin,
    Suit,
    Prop,
    Hort,
    ReduceCountDown,//消除冷却

}

public enum ItemSubType
{
    SuitAndProp = 0,//装备&道具
    //配饰
    TolerantSnick = 1,//昵称
    /// <summary>
    /// Value 2 is skipped. Explicit numbers, not declaration order, decide each subtype's value.
    /// </summary>
    TolerantPendant=3,//头衔

    TolerantSpeedup = 4,//加速
    TolerantGhost = 5,//阿飞
    TolerantEnergyBall = 6,//能量球
    others_flower = 7,//道具 鲜花(礼物)
    com_stone = 8,//道具 石头
    chest = 9,//道具 宝箱
    ReducePrepareGrow = 10,//消除冷却 蛋
}
