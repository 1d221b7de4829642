/*
 * Pop-up kinds as an enum; None is the default value 0.
 */
using UnityEngine;

public enum PopShowType
{
    None,
    Award_Get,
}
