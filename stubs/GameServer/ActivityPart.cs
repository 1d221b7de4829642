// Stand-in for the game's servers: the events list (its pictures on the HTTP side under /ota/),
// the share link, the shares counted when that link is opened, and the prize-draw code. Every new
// character has its link and may draw (openAward); its code is made on its first createAwardCode
// and kept. Link and code go out at log-in with the character.
using System;
using System.Collections.Generic;
using netData;

public class ActivityPart
{
    private World m_World;
    private string m_BaseUrl;
    // The day (local calendar) of each character's last share, by cid: shareBayNum counts that day's.
    private Dictionary<string, DateTime> m_ShareDays = new Dictionary<string, DateTime>();

    public ActivityPart(World world, int httpPort)
    {
        m_World = world;
        m_BaseUrl = "http://" + World.Host + ":" + httpPort + "/";
        world.OnNewChar.Add(c =>
        {
            c.Data.openAward = true;
            c.Data.shareUrl = m_BaseUrl + "share?c=" + c.Cid + "||" + m_BaseUrl + "share?cid=" + c.Cid + "&from=game";
        });
        world.OnEnterGame.Add(c =>
        {
            if (c.Data.shareBayNum > 0 && m_ShareDays.GetValueOrDefault(c.Cid) != DateTime.Now.Date)
            {
                c.Data.shareBayNum = 0;
                PushShares(c);
            }
        });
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
        url.data = connection.Char.Data.shareUrl;
        connection.Send("cbShareUrl", url);
    }

    private void CreateAwardCode(Connection connection, IntData request)
    {
        CharInitData data = connection.Char.Data;
        if (string.IsNullOrEmpty(data.awardCode))
        {
            data.awardCode = "SNK" + connection.Char.Cid + m_World.Next(10000).ToString("0000");
        }
        StringData reply = new StringData();
        reply.data = data.awardCode;
        connection.Send("cbAwardCode", reply);
    }

    /// <summary>The character CID's link was opened (on the HTTP side): one more share, pushed to
    /// its game connection.</summary>
    public void Share(string cid)
    {
        lock (m_World)
        {
            ServerChar c;
            if (cid == null || !m_World.ByCid.TryGetValue(cid, out c))
            {
                return;
            }
            if (m_ShareDays.GetValueOrDefault(cid) != DateTime.Now.Date)
            {
                c.Data.shareBayNum = 0;
            }
            m_ShareDays[cid] = DateTime.Now.Date;
            c.Data.shareTotNum++;
            c.Data.shareBayNum++;
            PushShares(c);
        }
    }

    /// <summary>cbShare: the total shares as key, today's as value.</summary>
    private static void PushShares(ServerChar c)
    {
        DoubleIntData shares = new DoubleIntData();
        shares.key = c.Data.shareTotNum;
        shares.value = c.Data.shareBayNum;
        c.Push("cbShare", shares);
    }
}
