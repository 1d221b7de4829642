/// <summary>
/// Stacking modes, with FullOnly as zero and so the default.
/// </summary>
public enum StackMode
{
    FullOnly,
    OverMain,
    Overlay,
}
