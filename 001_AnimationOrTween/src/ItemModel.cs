using comqutang.rankbattle;
using Main;
using Protocol;
using Protocol.Extend;
using Utils;

public enum ItemMainType
{
    None = 0,
    Skin,
    Suit,
    Prop,
    Hort,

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
}
