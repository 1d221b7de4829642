using ProtoBuf;
using UnityEngine;

/// <summary>
/// Store toggle values; Suit is pinned to 2, filling the gap between Skin at 1 and Pendant at 3.
/// </summary>
public enum StoreToggle
{
    None,
    Skin,
    Pendant = 3,
    Quicken,
    Shadow,
    Energy,
    Prop,
    Suit = 2,
}
