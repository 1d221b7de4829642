/*
 * Static helpers for time formatting, a locally advanced copy of the server clock, MD5 hashing,
 * size and duration strings, LZMA decompression, display-length checks and IPv6 address lookup.
 * The server clock is the only shared state. SyncTimestamp stores the server value and the current
 * real time, then registers a repeating one-second timer whose UpdateTimestamp adds the elapsed
 * whole seconds. ServerTimestamp stays -1 until the first sync. The date helpers take a count
 * since the Unix epoch and convert it through the local time zone.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using System.Globalization;
using System.IO;
using System.Net.Sockets;

public class CommonHelper
{
    private static float lastSyncTime;

    //从服务器上获取到的时间
    private static long m_ServerTimestamp = -1;
    //时间计时
    public static long ServerTimestamp
    {
        get { return m_ServerTimestamp; }
    }

    public static string GetTimeDayAndHoursAndMinutes(long time)
    {
        TimeSpan t = TimeSpan.FromSeconds(time);
        return UIHelper.GetLanguageText("UseTime1", new object[] { t.Days, t.Hours, t.Minutes });
    }
    public static string GetTimeDayAndHours(long time)
    {
        TimeSpan t = TimeSpan.FromSeconds(time);
        return UIHelper.GetLanguageText("UseTime2", new object[] { t.Days, t.Hours });
    }


    public static int GetTimeSeconds(long time)
    {
        TimeSpan t = TimeSpan.FromSeconds(time);
        // Rebuilds the total seconds from the TimeSpan parts, which returns time itself for values
        // in int range. For example, 90061 splits into 1 day, 1 hour, 1 minute and 1 second, and
        // comes back as 90061.
        int sec = t.Days * 86400 + t.Hours * 3600 + t.Minutes * 60 + t.Seconds;

        return sec;
    }
    /// <summary>
    ///服务器发来的时间同步(毫秒数)
    /// </summary>
    public static void SyncTimestamp(long time)
    {
        m_ServerTimestamp = time;
        lastSyncTime = Time.realtimeSinceStartup;
        TimerManager.Instance.AddRealTimerRepeat("UpdateTimestamp", 1.0f, UpdateTimestamp);
    }

    private static void UpdateTimestamp()
    {
        // Adds the difference of the truncated realtime readings. With last at 10.7 and now at
        // 11.8, 11 - 10 = 1 is added; the fraction of each reading is dropped, not carried.
        m_ServerTimestamp = m_ServerTimestamp + (long)Time.realtimeSinceStartup - (long)lastSyncTime;
        lastSyncTime = Time.realtimeSinceStartup;
    }

    public static string GetMD5Code(string src)
    {
        MD5 md5 = MD5.Create();
        Byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(src));
        md5.Clear();

        // A hex digest with the dashes removed and lowercased: 32 characters for MD5's 16 bytes.
        return BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
    }


    /// <summary>
    /// 单位为KB，不足1024的都为KB，其他为MB
    /// </summary>
    /// <param name="kb"></param>
    /// <returns></returns>
    public static string GetSizeText(int kb)
    {
        // For example, 1536 gives 1.5MB, 2048 gives 2MB and 1023 gives 1023KB.
        if (kb >= 1024)
        {
            return (kb / 1024f) + "MB";
        }
        else
            return kb + "KB";
    }

    /// <summary>
    /// banner剩余时间的倒计时
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string GetTimeFormat2(float time)
    {
        if (time < 0)
        {
            return "0′0″";
        }
        // For example, 125.7 seconds gives 2′5″, with no zero padding.
        int min = (int)(time / 60);
        int sec = (int)(time % 60);
        return min.ToString() + "′" + sec.ToString() + "″";
    }
    /// <summary>
    /// 计时
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string GetTimeFormat(float time)
    {
        if (time < 0)
        {
            return "00:00";
        }
        // For example, 125.7 gives 02:05. D2 only pads, so 6000 seconds gives 100:00.
        int min = (int)(time / 60);
        int sec = (int)(time % 60);
        return min.ToString("D2") + ":" + sec.ToString("D2");
    }
    public static string GetMailTime(long time)
    {
        // The input is milliseconds since the Unix epoch, shown in local time as month-day and
        // hour:minute with two spaces between them.
        return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddMilliseconds(time).ToString("MM-dd  HH:mm", CultureInfo.CreateSpecificCulture("zh-CN"));
    }

    /// <summary>
    /// 服务器掉线转化为时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string GetTimeNamgChange(long time)
    {


        // Only the largest nonzero unit is shown and the lower units are dropped: 3700 seconds
        // gives 1时 and 90000 gives 1天. Under 60 seconds, an empty string is returned.
        int SlotToDay = (int)(time / 60 / 60 / 24);
        int SlotToHour = (int)(time / 60 / 60 % 24);
        int SlotToMin = (int)(time / 60  % 60);

        string ret = string.Empty;

        if (SlotToDay > 0)
            ret = SlotToDay + "天";
        else if (SlotToHour > 0)
            ret = SlotToHour + "时";
        else if (SlotToMin > 0)
            ret = SlotToMin + "分";

        return ret;
    }

    public static string GetSignTime(long time)
    {
        // The input is seconds since the Unix epoch, formatted as year and month in local time.
        return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(time).ToString("yyyy年MM月", CultureInfo.CreateSpecificCulture("zh-CN"));
    }
    public static string GetFileNameWithoutSuffix(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return string.Empty;
        }
        // For example, a/b/c.png gives c.
        return System.IO.Path.GetFileNameWithoutExtension(url);
    }
    /// <summary>
    /// 复制文本到剪切板
    /// </summary>
    public static void CopyTextClipboard(string text)
    {
        TextEditor te = new TextEditor();
        te.text = text;
        // OnFocus selects the whole text, so Copy puts it on the system clipboard.
        te.OnFocus();
        te.Copy();
    }

    public static DateTime Time2Date(long time)
    {
        DateTime d = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Appending seven zeros multiplies by 10^7, turning seconds into 100-nanosecond ticks; 1
        // becomes 10000000, one second. A value too large for long after scaling makes Parse
        // throw.
        long t = long.Parse(time + "0000000");
        TimeSpan toNow = new TimeSpan(t);
        return d.Add(toNow);
    }

    /// <summary>
    /// 报名时间 年
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string GetYear(long time)
    {
        return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(time).ToString("yyyy", CultureInfo.CreateSpecificCulture("zh-CN"));
    }
    /// <summary>
    /// 报名时间 月
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string GetMonth(long time)
    {
        return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(time).ToString("MM", CultureInfo.CreateSpecificCulture("zh-CN"));
    }
    /// <summary>
    /// 报名时间 日
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string GetDay(long time)
    {
        return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(time).ToString("dd", CultureInfo.CreateSpecificCulture("zh-CN"));
    }

    public static string GetUnixTimeStamp()
    {
        // 621355968000000000 is the tick count of the Unix epoch. Subtracting it and dividing by
        // 10^7 gives whole UTC seconds.
        return ((DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000).ToString();
    }

    public static string ConvertUnicodeToChinese(string sourceStr)
    {
        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex((@"(?i)\\[uU]([0-9a-f]{4})"));
        return reg.Replace(
          sourceStr,
          delegate(System.Text.RegularExpressions.Match m)
          {
              return ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString();
          });
    }

    public static void ParseiOSOnlyIPV6(string ip,out string newServerIP, out AddressFamily ipType)
    {
        // These defaults keep the input address as IPv4. They are returned unchanged when the
        // native lookup throws, returns empty or does not report ipv6.
        ipType = AddressFamily.InterNetwork;
        newServerIP = ip;
        try
        {
            string str = QTGameSdk.GetNativeIP(ip);
            if (!string.IsNullOrEmpty(str))
            {
                // The native result is read as address&&type, and only the type ipv6 replaces the
                // address.
                string[] ips = System.Text.RegularExpressions.Regex.Split(str, "&&");
                if (ips != null && ips.Length >= 2)
                {
                    string iptype = ips[1];
                    if (iptype == "ipv6")
                    {
                        newServerIP = ips[0];
                        ipType = AddressFamily.InterNetworkV6;


                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning("GetIPv6 error:" + e);
        }

    }

    public static byte[] DeCompressBytesLZMA(byte[] bytes)
    {
        Debuger.Log("DeCompressBytesLZMA");
        SevenZip.Compression.LZMA.Decoder decoder = new SevenZip.Compression.LZMA.Decoder();

        MemoryStream inStream = new MemoryStream(bytes);

        MemoryStream outStream = new MemoryStream();

        byte[] properties = new byte[5];

        // Expected layout: 5 LZMA property bytes, then an 8-byte uncompressed length read in the
        // machine's byte order, then the compressed data.
        inStream.Read(properties, 0, 5);
        byte[] longLen = new byte[8];
        inStream.Read(longLen, 0, 8);
        long fileLength = BitConverter.ToInt64(longLen, 0);

        decoder.SetDecoderProperties(properties);

        // inStream.Length also counts the 13 header bytes. The decoder stops once fileLength bytes
        // have been written.
        decoder.Code(inStream, outStream, inStream.Length, fileLength, null);

        return outStream.ToArray();
    }

    public static bool IsValidString(ref string str,int maxLength)
    {
        int len = 0;
        // Ideographs in the basic CJK range and the listed full-width punctuation count 2 units
        // each. Any other character counts its UTF-8 byte size.
        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[\\u4e00-\\u9fa5]|[\\（\\）\\《\\》\\——\\；\\，\\。\\“\\”\\<\\>\\！]");
   
        for (int i = 0; i < str.Length; i++)
        {
            System.Text.RegularExpressions.Match match = reg.Match(str[i].ToString());
            if (match.Success)
            {
                len += 2;
            }
            else
            {
                len += System.Text.Encoding.UTF8.GetByteCount(str[i].ToString());
            }
        }
        // For example, "ab" plus one Chinese character counts 1 + 1 + 2 = 4. An empty string gives
        // 0 and fails, and a null one throws at str.Length.
        return len > 0 && len <= maxLength;
    }

    public static string GetOS()
    {
        // Returns this constant on every platform.
        return "Android";
    }
}
