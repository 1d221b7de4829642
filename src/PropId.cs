/*
 * Item ids as fixed enum values; None is 0, the rest six-digit ids.
 */
using ProtoBuf;
using UnityEngine;

public enum PropId
{
    None = 0,
    Pollen = 800001,
    Brick = 800002,
    BlueGem = 800003,
    PurpleGem = 800004,
    RedGem = 800005,
    Diamond = 800006,
    RadioEntryLv1 = 900001,//喇叭
}
