// Stand-in for the game's servers: what custom rooms and team rooms share, groups of players kept in
// memory by id, each with an owner, and the group each player is in.
using System.Collections.Generic;
using netData;

public class GroupPart
{
    protected World m_World;
    /// <summary>Each group by id: owner uid (cuid), id and members.</summary>
    protected Dictionary<string, IntoGameBattleRoome> m_Groups = new Dictionary<string, IntoGameBattleRoome>();
    /// <summary>The group each player (by uid) is in.</summary>
    protected Dictionary<string, string> m_GroupOf = new Dictionary<string, string>();

    public GroupPart(World world)
    {
        m_World = world;
    }

    /// <summary>Runs ACT on the sender's group; one in none is refused (5).</summary>
    protected void InGroup(Connection connection, System.Action<IntoGameBattleRoome> act)
    {
        string groupId;
        if (!m_GroupOf.TryGetValue(connection.Char.Uid, out groupId))
        {
            connection.Refuse("5");
            return;
        }
        act(m_Groups[groupId]);
    }

    /// <summary>Runs ACT on the sender's group if the sender owns it; else refuses (1).</summary>
    protected void Owned(Connection connection, System.Action<IntoGameBattleRoome> act)
    {
        InGroup(connection, group =>
        {
            if (group.cuid != connection.Char.Uid)
            {
                connection.Refuse("1");
                return;
            }
            act(group);
        });
    }

    protected void Broadcast(IntoGameBattleRoome group, string name, object body)
    {
        foreach (BattleInviteChar member in group.charList)
        {
            m_World.ByUid[member.uid].Push(name, body);
        }
    }
}
