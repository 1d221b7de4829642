using UnityEngine;

/// <summary>
/// Sex of a player, with None as the zero default.
/// </summary>
public enum Sex
{
    None,
    Men,
    Women,
}
