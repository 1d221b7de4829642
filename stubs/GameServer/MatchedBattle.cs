// Stand-in for the game's servers: a battle that a custom room's start, a team match or a ranked
// match has made, as World.Matched hands it to the battle connection's part.
using System;
using System.Collections.Generic;

public class MatchedBattle
{
    private static long s_NextId = 700000;

    /// <summary>The battle's id: the one cbJoinTeamSucc / cbJoinDanSucc carry.</summary>
    public long Id = ++s_NextId;
    /// <summary>The BattlefieldConfig row: 1 a custom room, 3 a team battle, 4 a ranked one.</summary>
    public int TempId;
    /// <summary>The custom room's id (which sureJoinBattleRoom names), or null.</summary>
    public string Room;
    /// <summary>A custom room's chosen length in seconds, or 0 for the battlefield's own.</summary>
    public int Seconds;
    /// <summary>Each fighter's character id and team (1, 2, 3 in a team battle, else 0).</summary>
    public Dictionary<string, int> TeamOf = new Dictionary<string, int>();
    /// <summary>For the battle's part to call at its end with each fighter's seat and place (1 the
    /// winner); null where nothing follows from it.</summary>
    public Action<BattleSnake, int> Over;

    public MatchedBattle(int tempId)
    {
        TempId = tempId;
    }
}
