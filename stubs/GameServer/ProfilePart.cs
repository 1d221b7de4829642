// Stand-in for the game's servers: profiles (UserInformationView, PersonalInformationView), the
// profile settings (SettingPlayerView) and gifts. A gift adds its item's ItemConfig value to the
// receiver's charm; the receiver's fans are those who gave it gifts, ranked by the charm they gave.
using System.Collections.Generic;
using System.Xml.Linq;
using netData;

public class ProfilePart
{
    private World m_World;
    private FriendPart m_Friends;
    private RankPart m_Ranks;
    /// <summary>By receiver cid: the charm each giver's gifts brought it.</summary>
    private Dictionary<string, Dictionary<string, int>> m_Gifts = new Dictionary<string, Dictionary<string, int>>();
    private HashSet<string> m_Faces = new HashSet<string>();

    public ProfilePart(World world, FriendPart friends)
    {
        m_World = world;
        m_Friends = friends;
        m_Ranks = new RankPart(world, friends);
        new PhotoPart(world);
        foreach (XElement face in ConfigTable.Elements("FaceConfig"))
        {
            m_Faces.Add((string)face.Attribute("id"));
        }
        world.Game.On<StringData>("getUserInfo", GetUserInfo);
        world.Game.On<StringData>("modifySignature", (connection, request) =>
        {
            connection.Char.Data.sign = request.data;
            connection.Send("cbModify", request);
        });
        world.Game.On<IntData>("modifyAge", (connection, request) =>
        {
            connection.Char.Data.age = request.data;
            connection.Send("cbModifyAge", request);
        });
        world.Game.On<IntData>("modifySex", (connection, request) =>
        {
            connection.Char.Data.sex = request.data;
            connection.Send("cbModifySex", request);
        });
        world.Game.On<BoolData>("modifyRegionDisplay", (connection, request) =>
        {
            connection.Char.Data.displayRegion = request.data;
            connection.Send("cbRegionDisplay", request);
        });
        world.Game.On<UserPosition>("positionCoordinate", (connection, request) => connection.Char.Data.region = request.region);
        world.Game.On<StringData>("toggleUserHead", ToggleUserHead);
        world.Game.On<StringData>("updateGiveList", (connection, request) => connection.Send("cbUpdateGive", Give(connection.Char, "")));
        world.Game.On<DoubleStringData>("getGiveList", GetGiveList);
        world.Game.On<UseItemData>("useItem", UseItem);
    }

    /// <summary>The givers to C, most charm first.</summary>
    private List<KeyValuePair<string, int>> Givers(ServerChar c)
    {
        Dictionary<string, int> gifts;
        List<KeyValuePair<string, int>> givers = new List<KeyValuePair<string, int>>();
        if (m_Gifts.TryGetValue(c.Cid, out gifts))
        {
            givers.AddRange(gifts);
        }
        givers.Sort((a, b) => b.Value.CompareTo(a.Value));
        return givers;
    }

    /// <summary>C's charm, fans and the five first fans; CID names the profile (empty: the asker's own).</summary>
    private GiveData Give(ServerChar c, string cid)
    {
        GiveData give = new GiveData();
        give.cid = cid;
        give.charm = c.Data.charm;
        give.gives = c.Data.gives;
        give.givesList.AddRange(c.Data.giveList);
        give.regionRank = m_Ranks.Place(c, RankPart.Skin, true);
        give.globalRank = m_Ranks.Place(c, RankPart.Skin, false);
        give.danRank = m_Ranks.Place(c, RankPart.Dan, false);
        return give;
    }

    private void GetUserInfo(Connection connection, StringData request)
    {
        ServerChar c;
        if (!m_World.ByCid.TryGetValue(request.data, out c))
        {
            connection.Refuse("1");
            return;
        }
        CharInitData d = c.Data;
        CharBaseData info = new CharBaseData();
        info.cid = c.Cid;
        info.name = d.name;
        info.sex = d.sex;
        info.dan = d.dan;
        info.lv = d.lv;
        info.score = d.score;
        info.iconUrl = d.iconUrl;
        info.charm = d.charm;
        info.sign = d.sign;
        info.fansNum = d.gives;
        info.offTime = m_Friends.OffTime(c);
        info.giveList.AddRange(d.giveList);
        info.itemList.AddRange(d.itemList);
        info.maxLen = d.maxLen;
        info.winNum = d.winNum;
        info.killNum = d.killNum;
        info.maxKill = d.maxKill;
        info.maxCombo = d.maxCombo;
        info.danRank = m_Ranks.Place(c, RankPart.Dan, false);
        info.maxScore = d.maxScore;
        info.maxRank = d.maxRank;
        info.region = FriendPart.Region(c);
        info.teamName = d.teamName;
        info.isConcern = m_Friends.Follows(connection.Char.Cid, c.Cid);
        info.isBlack = m_Friends.Blocks(connection.Char.Cid, c.Cid);
        info.regionRank = m_Ranks.Place(c, RankPart.Skin, true);
        info.globalRank = m_Ranks.Place(c, RankPart.Skin, false);
        connection.Send("cbUserInfo", info);
    }

    /// <summary>A preset face (FaceConfig id) or an approved own photo becomes the avatar.</summary>
    private void ToggleUserHead(Connection connection, StringData request)
    {
        CharInitData d = connection.Char.Data;
        PhotoData photo = d.photoList.Find(p => p.id == request.data && p.state == 3);
        if (photo == null && !m_Faces.Contains(request.data))
        {
            connection.Refuse("1");
            return;
        }
        d.iconUrl = photo != null ? photo.url : request.data;
        StringData head = new StringData();
        head.data = d.iconUrl;
        connection.Send("cbToggleHead", head);
    }

    /// <summary>Page VALUE (6 a page) of the fans of KEY.</summary>
    private void GetGiveList(Connection connection, DoubleStringData request)
    {
        ServerChar c;
        int page;
        if (!m_World.ByCid.TryGetValue(request.key, out c) || !int.TryParse(request.value, out page))
        {
            connection.Refuse("1");
            return;
        }
        List<KeyValuePair<string, int>> givers = Givers(c);
        GiveUsersData list = new GiveUsersData();
        list.total = givers.Count;
        for (int i = page * 6; i >= 0 && i < givers.Count && i < page * 6 + 6; i++)
        {
            ServerChar giver = m_World.ByCid[givers[i].Key];
            GiveUserData fan = new GiveUserData();
            fan.cid = giver.Cid;
            fan.name = giver.Data.name;
            fan.sex = giver.Data.sex;
            fan.iconUrl = giver.Data.iconUrl;
            fan.lv = giver.Data.lv;
            fan.charm = givers[i].Value;
            list.giveUserList.Add(fan);
        }
        connection.Send("cbGiveList", list);
    }

    /// <summary>Gives NUM of the asker's item TEMPID to character CID.</summary>
    private void UseItem(Connection connection, UseItemData request)
    {
        ServerChar me = connection.Char;
        ServerChar to;
        ItemData item = me.FindItem(request.tempId);
        int[] desc;
        if (!m_World.ByCid.TryGetValue(request.cid ?? "", out to) || to == me || item == null || request.num < 1
            || item.itemNum < request.num || !RankPart.Items.TryGetValue(request.tempId, out desc))
        {
            connection.Refuse("1");
            return;
        }
        ItemsData items = new ItemsData();
        item.itemNum -= request.num;
        if (item.itemNum == 0)
        {
            me.Data.itemList.Remove(item);
            items.delList.Add(item.id);
        }
        else
        {
            items.updateList.Add(item);
        }
        int charm = desc[1] * request.num;
        to.Data.charm += charm;
        int given;
        m_Ranks.Given[me.Cid] = (m_Ranks.Given.TryGetValue(me.Cid, out given) ? given : 0) + charm;
        Dictionary<string, int> gifts;
        if (!m_Gifts.TryGetValue(to.Cid, out gifts))
        {
            gifts = new Dictionary<string, int>();
            m_Gifts[to.Cid] = gifts;
        }
        gifts[me.Cid] = (gifts.TryGetValue(me.Cid, out given) ? given : 0) + charm;
        List<KeyValuePair<string, int>> givers = Givers(to);
        to.Data.gives = givers.Count;
        to.Data.giveList.Clear();
        for (int i = 0; i < givers.Count && i < 5; i++)
        {
            CharInitData fan = m_World.ByCid[givers[i].Key].Data;
            giveUserData top = new giveUserData();
            top.cid = fan.cid;
            top.name = fan.name;
            top.iconUrl = fan.iconUrl;
            to.Data.giveList.Add(top);
        }
        connection.Send("cbUseItemUp", items);
        connection.Send("cbUpdateGive", Give(to, to.Cid));
    }
}
