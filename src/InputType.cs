/*
 * Kinds of input; no member takes 3, 4 or 5, because ChangeName is pinned to 6.
 */
using UnityEngine;

public enum InputType
{
    None = 0,
    BoundPhone,
    ChangePhone,

    ChangeName = 6,

    AddPlayer = 7,

    ChangeMobilePlayer = 8,
    
    
    Register2144Account = 9,
    Login2144Account = 10,
    ChangeAccountPlayer = 11,
    AccountRegister=12,
}
