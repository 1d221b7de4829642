/// <summary>
/// Ranking categories; Length has the value 4 and is a category like the rest, not a member count.
/// </summary>
public enum RankType
{
    None,
    Rank,
    Dan,
    Champion,
    Length,
    Kill,
    Charm,
    Tyrant,
    Skin,
    Fans,
}
