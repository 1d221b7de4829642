
public enum QUALITY_LEVEL
{
    /// <summary>
    /// None is -1, so an unset field reads as Medium, not None.
    /// </summary>
    None = -1,
    Medium = 0,    // 中
    Middle = 1,    // 高
    Perfect = 2,   // 极品质
}
