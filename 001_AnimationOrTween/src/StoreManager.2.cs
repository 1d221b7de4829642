using Filter;
using Main;
using Protocol;
using ProtoBuf;
using UnityEngine;
using Utils;

public enum PropId
{
    None = 0,
    Pollen = 800001,
    Brick = 800002,
    BlueGem = 800003,
    PurpleGem = 800004,
    RedGem = 800005,
    Diamond = 800006,
}

public enum StoreToggle
{
    None,
    Skin,
    Pendant = 3,
    Quicken,
    Shadow,
    Energy,
    Prop,
    /// <summary>
    /// Declared last but valued 2, filling the gap between Skin and Pendant.
    /// </summary>
    Suit = 2,
}
