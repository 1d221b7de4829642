// Stand-in for the game's servers: daily sign-in. Today can be signed once; a missed day of this
// or last month (not before the character was made) can be made up for GlobalConfig's
// ResignGemNum gems; a month's box opens once its GetSignInConfig needDay days are signed. Awards
// come from SignInConfig and GetSignInConfig. Days are the local calendar's, as the client's.
using System;
using System.Collections.Generic;
using netData;

public class SignInPart
{
    private Dictionary<string, long> m_RegTime = new Dictionary<string, long>();
    // Signed days and opened boxes (by needDay) of each character, as yyyymmdd.
    private Dictionary<string, HashSet<int>> m_Days = new Dictionary<string, HashSet<int>>();
    private Dictionary<string, HashSet<int>> m_Boxes = new Dictionary<string, HashSet<int>>();

    public SignInPart(World world)
    {
        world.OnNewChar.Add(c => m_RegTime[c.Cid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        world.Game.On<IntData>("getGameSign", GetSigns);
        world.Game.On<DoubleIntData>("signIn", (connection, request) => Sign(connection, request, "cbSignIn"));
        world.Game.On<DoubleIntData>("fillSignIn", (connection, request) => Sign(connection, request, "cbFillSignIn"));
        world.Game.On<DoubleIntData>("getSignBox", OpenBox);
    }

    private static DateTime Today
    {
        get { return DateTime.Now.Date; }
    }

    private static int Key(DateTime month, int day)
    {
        return month.Year * 10000 + month.Month * 100 + day;
    }

    /// <summary>The first day of MONTH, this month's or last month's; null for any other.</summary>
    private static DateTime? Month(int month)
    {
        DateTime first = Today.AddDays(1 - Today.Day);
        if (first.Month == month)
        {
            return first;
        }
        return first.AddMonths(-1).Month == month ? first.AddMonths(-1) : (DateTime?)null;
    }

    private static HashSet<int> Of(Dictionary<string, HashSet<int>> table, ServerChar c)
    {
        HashSet<int> set;
        if (!table.TryGetValue(c.Cid, out set))
        {
            set = new HashSet<int>();
            table[c.Cid] = set;
        }
        return set;
    }

    /// <summary>The days (or boxes) of SET that fall in MONTH.</summary>
    private static List<int> In(HashSet<int> set, DateTime month)
    {
        List<int> days = new List<int>();
        foreach (int key in set)
        {
            if (key / 100 == Key(month, 0) / 100)
            {
                days.Add(key % 100);
            }
        }
        days.Sort();
        return days;
    }

    private void GetSigns(Connection connection, IntData request)
    {
        ServerChar c = connection.Char;
        DateTime month = Month(Today.Month).Value;
        SignsData signs = new SignsData();
        long regTime;
        signs.regTime = (int)(m_RegTime.TryGetValue(c.Cid, out regTime) ? regTime : DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        signs.nowTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        signs.daylist.AddRange(In(Of(m_Days, c), month));
        signs.getList.AddRange(In(Of(m_Boxes, c), month));
        signs.dayBeforelist.AddRange(In(Of(m_Days, c), month.AddMonths(-1)));
        signs.getBeforeList.AddRange(In(Of(m_Boxes, c), month.AddMonths(-1)));
        connection.Send("cbGameSign", signs);
    }

    /// <summary>signIn (REPLY cbSignIn) takes today only; fillSignIn (cbFillSignIn) an earlier day, for gems.</summary>
    private void Sign(Connection connection, DoubleIntData request, string reply)
    {
        ServerChar c = connection.Char;
        DateTime? month = Month(request.key);
        bool today = reply == "cbSignIn";
        int cost = today ? 0 : int.Parse(ConfigTable.Find("GlobalConfig", "key", "ResignGemNum")["value"]);
        Dictionary<string, string> row = ConfigTable.Find("SignInConfig", "month", request.key.ToString(), "day", request.value.ToString());
        if (month == null || row == null || request.value > DateTime.DaysInMonth(month.Value.Year, month.Value.Month))
        {
            connection.Refuse("1");
            return;
        }
        DateTime day = month.Value.AddDays(request.value - 1);
        DateTime made = DateTimeOffset.FromUnixTimeSeconds(m_RegTime.GetValueOrDefault(c.Cid)).LocalDateTime.Date;
        if ((today ? day != Today : day >= Today || day < made) || Of(m_Days, c).Contains(Key(month.Value, request.value)))
        {
            connection.Refuse("1");
            return;
        }
        if (c.Data.gold < cost)
        {
            connection.Refuse("2");
            return;
        }
        c.Data.gold -= cost;
        Of(m_Days, c).Add(Key(month.Value, request.value));
        connection.Send(reply, request);
        Awards.Give(c, Awards.Parse(row["award"]));
    }

    /// <summary>getSignBox names the month and the box's needDay.</summary>
    private void OpenBox(Connection connection, DoubleIntData request)
    {
        ServerChar c = connection.Char;
        DateTime? month = Month(request.key);
        Dictionary<string, string> row = ConfigTable.Find("GetSignInConfig", "month", request.key.ToString(), "needDay", request.value.ToString());
        if (month == null || row == null || In(Of(m_Days, c), month.Value).Count < request.value || !Of(m_Boxes, c).Add(Key(month.Value, request.value)))
        {
            connection.Refuse("1");
            return;
        }
        connection.Send("cbSignBox", request);
        Awards.Give(c, Awards.Parse(row["award"]));
    }
}
