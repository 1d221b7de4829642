
/// <summary>
/// Mobile phone request kinds: bind, login, and the old and new steps of a modify.
/// </summary>
public enum MobileRequestCDType
{
    Bind,
    Login,
    Modify_Old,
    Modify_New,
}
