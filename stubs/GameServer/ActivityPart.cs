// Stand-in for the game's servers: the events list (its pictures on the HTTP side under /ota/),
// the share link and the prize-draw code. Every new character may draw (openAward); its code is
// made on its first createAwardCode and kept.
using System.Collections.Generic;
using netData;

public class ActivityPart
{
    private World m_World;
    private string m_BaseUrl;
    private Dictionary<string, string> m_Codes = new Dictionary<string, string>();

    public ActivityPart(World world, int httpPort)
    {
        m_World = world;
        m_BaseUrl = "http://" + World.Host + ":" + httpPort + "/";
        world.OnNewChar.Add(c => c.Data.openAward = true);
        world.Game.On<IntData>("getActivity", GetActivities);
        world.Game.On<IntData>("getShareUrl", GetShareUrl);
        world.Game.On<IntData>("createAwardCode", CreateAwardCode);
    }

    /// <summary>Two events: a store sale (its picture jumps to the store) and sharing (to ShareView).</summary>
    private void GetActivities(Connection connection, IntData request)
    {
        ActivitysData list = new ActivitysData();
        list.addList.Add(Activity(1, "New skins", "The Red Snake is in the store. Tap the picture to see it.", 1, true));
        list.addList.Add(Activity(2, "Free gems", "Share the game with friends to get free gems. Tap the picture to share.", 2, false));
        connection.Send("cbActivity", list);
    }

    private ActivityData Activity(int id, string title, string text, int jumpType, bool hot)
    {
        ActivityData activity = new ActivityData();
        activity.id = id;
        activity.name = title;
        activity.order = id;
        activity.hot = hot;
        activity.yqlText = title;
        activity.mxlText = text;
        activity.mxlUrl = m_BaseUrl + "ota/activity" + id + ".png";
        activity.jtype = jumpType;
        return activity;
    }

    /// <summary>The short and the long link, "short||long", both back to the HTTP side.</summary>
    private void GetShareUrl(Connection connection, IntData request)
    {
        StringData url = new StringData();
        url.data = m_BaseUrl + "share?c=" + connection.Char.Cid + "||" + m_BaseUrl + "share?cid=" + connection.Char.Cid + "&from=game";
        connection.Send("cbShareUrl", url);
    }

    private void CreateAwardCode(Connection connection, IntData request)
    {
        string code;
        if (!m_Codes.TryGetValue(connection.Char.Cid, out code))
        {
            code = "SNK" + connection.Char.Cid + m_World.Next(10000).ToString("0000");
            m_Codes[connection.Char.Cid] = code;
        }
        StringData reply = new StringData();
        reply.data = code;
        connection.Send("cbAwardCode", reply);
    }
}
