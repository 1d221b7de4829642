// Stand-in for the game's servers: the single-player battle. enterSingleBattle is answered with
// robots made from the other characters the server holds (name, sex, level, region and the skins
// they wear), topped up to the Endless battlefield's player count with robots wearing the shipped
// snake suits. The battle itself runs on the client.
using System.Collections.Generic;
using System.Xml.Linq;
using netData;

public class SoloPart
{
    /// <summary>The battlefield the client plays a single battle on (PlayerNetLogic.OnReceiveBattleLoc).</summary>
    const int ENDLESS = 2;

    private World m_World;
    /// <summary>Item template id to its ItemConfig row (subType, groupSource).</summary>
    private Dictionary<int, XElement> m_Items = new Dictionary<int, XElement>();
    private List<int> m_Suits = new List<int>();
    private int m_Players;

    public SoloPart(World world)
    {
        m_World = world;
        foreach (XElement item in ConfigTable.Elements("ItemConfig"))
        {
            int id = (int)item.Attribute("id");
            m_Items[id] = item;
            if ((int)item.Attribute("subType") == 1)
            {
                m_Suits.Add(id);
            }
        }
        foreach (XElement field in ConfigTable.Elements("BattlefieldConfig"))
        {
            if ((int)field.Attribute("id") == ENDLESS)
            {
                m_Players = (int)field.Attribute("mapPlayer");
            }
        }
        world.Game.On<IntData>("enterSingleBattle", EnterSingleBattle);
    }

    private void EnterSingleBattle(Connection connection, IntData request)
    {
        if (connection.Char == null)
        {
            return;
        }
        SingleCharsData reply = new SingleCharsData();
        foreach (ServerChar other in m_World.ByCid.Values)
        {
            if (other != connection.Char && reply.robotList.Count < m_Players - 1)
            {
                RobotData robot = NewRobot(reply, other.Data.name);
                robot.sex = other.Data.sex;
                robot.lv = other.Data.lv;
                robot.region = other.Data.region;
                foreach (ItemData item in other.Data.itemList)
                {
                    if (item.isEquip)
                    {
                        Wear(robot, item.tempId);
                    }
                }
            }
        }
        while (reply.robotList.Count < m_Players - 1 && m_Suits.Count > 0)
        {
            RobotData robot = NewRobot(reply, "Robot" + (reply.robotList.Count + 1));
            robot.sex = 1 + m_World.Next(2);
            robot.lv = 1;
            Wear(robot, m_Suits[reply.robotList.Count % m_Suits.Count]);
        }
        connection.Send("cbSingleBattle", reply);
    }

    /// <summary>A robot in REPLY; ids count from 1 (the client's own snake is -1).</summary>
    private RobotData NewRobot(SingleCharsData reply, string name)
    {
        RobotData robot = new RobotData();
        robot.id = reply.robotList.Count + 1;
        robot.name = name;
        reply.robotList.Add(robot);
        return robot;
    }

    /// <summary>Puts on item TEMPID as the client does: a suit gives face, head and body (its group
    /// source), the others are their own skin ids by sub type.</summary>
    private void Wear(RobotData robot, int tempId)
    {
        XElement item;
        if (!m_Items.TryGetValue(tempId, out item))
        {
            return;
        }
        switch ((int)item.Attribute("subType"))
        {
            case 1:
                string[] group = ((string)item.Attribute("groupSource")).Split('#');
                robot.eyeRes = int.Parse(group[0]);
                robot.headRes = int.Parse(group[1]);
                robot.bodyRes = int.Parse(group[2]);
                break;
            case 3:
                robot.tipRes = tempId;
                break;
            case 4:
                robot.lightRes = tempId;
                break;
            case 5:
                robot.ghostRes = tempId;
                break;
        }
    }
}
