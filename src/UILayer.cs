using UnityEngine;

/// <summary>
/// Layers ordered from Bottom at 0 to Mode at 80, stepping by ten from Layer1 except Blocking at
/// 75.
/// </summary>
public enum UILayer
{
    Bottom = 0,
    Default = 1,
    Layer1 = 10,
    Layer2 = 20,
    Layer3 = 30,
    Pop = 40,
    Tip = 50,
    Top = 60,
    Loading = 70,
    Blocking = 75,
    Mode = 80,
}
