/// <summary>
/// Review and lifecycle states of a photo; None is zero.
/// </summary>
public enum PhotoState
{
    None,
    InTheReview,
    NotPass,
    Approved,
    Reported,
    Delete,
}
