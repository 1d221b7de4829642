// Stand-in for the game's servers: the HTTP side (channel and version config, notice, version log, resource list and files, login-server info, gift codes, bug reports, event pictures, the share page, whose visit counts a share for the character it names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

/// <summary>
/// Answers one request at a time on http://127.0.0.1:port/. Every URL it hands out points back at
/// itself; query strings (?p=...) are ignored, but for the character a share link names.
/// </summary>
public class HttpSide
{
    private HttpListener m_Listener = new HttpListener();
    private string m_BaseUrl;
    private int m_LoginPort;
    private string m_Psp;
    private string m_Version;
    private string m_GiftCode;
    private string m_MaintenanceTip;
    private long m_StartTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    // Relative path ('/' separated) to the bytes of each resource file, read at start-up.
    private SortedDictionary<string, byte[]> m_ResFiles = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
    // "userId|code" of every gift already handed out.
    private HashSet<string> m_GiftTaken = new HashSet<string>();
    // Counts a share for the character (by cid) whose link was opened.
    private Action<string> m_Share;

    public HttpSide(int port, int loginPort, string psp, string version, string giftCode, string maintenanceTip, Action<string> share)
    {
        m_Share = share;
        m_BaseUrl = "http://127.0.0.1:" + port + "/";
        m_LoginPort = loginPort;
        m_Psp = psp;
        m_Version = version;
        m_GiftCode = giftCode;
        m_MaintenanceTip = maintenanceTip;

        // The server holds the resources the game ships: its StreamingAssets/Res folder.
        string resDir = Directory.GetCurrentDirectory();
        while (!Directory.Exists(Path.Combine(resDir, "001_AnimationOrTween")))
        {
            resDir = Path.GetDirectoryName(resDir);
        }
        resDir = Path.Combine(resDir, "001_AnimationOrTween", "StreamingAssets", "Res");
        foreach (string file in Directory.GetFiles(resDir, "*", SearchOption.AllDirectories))
        {
            string name = Path.GetRelativePath(resDir, file).Replace('\\', '/');
            if (name != "ResVersionList.txt")
            {
                m_ResFiles[name] = File.ReadAllBytes(file);
            }
        }
    }

    public void Start()
    {
        m_Listener.Prefixes.Add(m_BaseUrl);
        m_Listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context = m_Listener.GetContext();
            try
            {
                Answer(context);
            }
            catch (Exception e)
            {
                Console.WriteLine("http error: " + e.Message);
                context.Response.Abort();
            }
        }
    }

    private void Answer(HttpListenerContext context)
    {
        HttpListenerRequest request = context.Request;
        // The updater may join ResUrl and a file name with a second '/'.
        string path = request.Url.AbsolutePath;
        while (path.Contains("//"))
        {
            path = path.Replace("//", "/");
        }
        Dictionary<string, string> form = ReadForm(request);

        string text = null;
        byte[] body = null;
        string contentType = "text/plain; charset=utf-8";
        if (path == "/channel.xml")
        {
            text = ChannelXml();
            contentType = "text/xml; charset=utf-8";
        }
        else if (path == "/version.xml")
        {
            text = VersionXml();
            contentType = "text/xml; charset=utf-8";
        }
        else if (path == "/notice.xml")
        {
            text = "<NoticeConfig>\n<NoticeDesc Title=\"Welcome\" Content=\"Welcome to Snake! This server runs on your own machine.\" UpdateTime=\"" + m_StartTime + "\"/>\n</NoticeConfig>\n";
            contentType = "text/xml; charset=utf-8";
        }
        else if (path == "/versionlog.txt")
        {
            text = "Version " + m_Version + "\nServed by the server stand-in.";
        }
        else if (path == "/res/ResVersionList.txt")
        {
            text = ResVersionList();
        }
        else if (path.StartsWith("/res/"))
        {
            m_ResFiles.TryGetValue(path.Substring("/res/".Length), out body);
            contentType = "application/octet-stream";
        }
        else if (path == "/serverinfo")
        {
            text = LoginServerInfo(form);
            contentType = "application/json";
        }
        else if (path == "/gift")
        {
            text = Gift(form);
        }
        else if (path == "/bugreport")
        {
            text = "ok";
        }
        else if (path.StartsWith("/ota/") && path.EndsWith(".png"))
        {
            // Event pictures: a blank 1x1 placeholder for any name.
            body = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");
            contentType = "image/png";
        }
        else if (path == "/share")
        {
            m_Share(request.QueryString["c"] ?? request.QueryString["cid"]);
            text = "Snake: come and play with me!";
        }

        if (text != null)
        {
            body = Encoding.UTF8.GetBytes(text);
        }
        HttpListenerResponse response = context.Response;
        response.StatusCode = body == null ? 404 : 200;
        if (body == null)
        {
            body = Encoding.UTF8.GetBytes("not found");
            contentType = "text/plain; charset=utf-8";
        }
        Console.WriteLine("http " + request.HttpMethod + " " + request.Url.PathAndQuery + FormText(form) + " -> " + response.StatusCode + " " + (text != null && text.IndexOf('\n') < 0 ? text : body.Length + " bytes"));
        response.ContentType = contentType;
        response.ContentLength64 = body.Length;
        response.OutputStream.Write(body, 0, body.Length);
        response.Close();
    }

    /// <summary>
    /// One channel, the one whose Id the client's ClientConfig names as DevAndroidPsp.
    /// </summary>
    private string ChannelXml()
    {
        string versionUrl = m_BaseUrl + "version.xml";
        return "<ChannelConfig>\n<ChannelDesc Id=\"" + Escape(m_Psp) + "\" Name=\"Android\" AndroidConfigUrl=\"" + versionUrl + "\" IPhoneConfigUrl=\"" + versionUrl + "\"/>\n</ChannelConfig>\n";
    }

    private string VersionXml()
    {
        string maintenance = string.IsNullOrEmpty(m_MaintenanceTip) ? "0" : "1";
        return "<VersionConfig>\n<VersionDesc Version=\"" + Escape(m_Version) + "\" ForceUpdate=\"0\""
            + " DownloadUrl=\"" + m_BaseUrl + "\" VersionLogUrl=\"" + m_BaseUrl + "versionlog.txt\""
            + " ResUrl=\"" + m_BaseUrl + "res/\" TestResUrl=\"" + m_BaseUrl + "res/\""
            + " ServerInfoUrl=\"" + m_BaseUrl + "serverinfo\" TestServerInfoUrl=\"" + m_BaseUrl + "serverinfo\""
            + " NoticeUrl=\"" + m_BaseUrl + "notice.xml\" TestNoticeUrl=\"" + m_BaseUrl + "notice.xml\""
            + " GiftUrl=\"" + m_BaseUrl + "gift\" BugReportUrl=\"" + m_BaseUrl + "bugreport\" SdkLoginUrl=\"\""
            + " AppCommentUrl=\"" + m_BaseUrl + "\" AdsUnitId=\"\" TestAdsUnitId=\"\""
            + " ShowNotice=\"1\" ScreenTimeOut=\"0\" InMaintenance=\"" + maintenance + "\" MaintenanceTip=\"" + Escape(m_MaintenanceTip) + "\"/>\n</VersionConfig>\n";
    }

    /// <summary>
    /// One line per resource file: "relativePath|md5hex|sizeBytes".
    /// </summary>
    private string ResVersionList()
    {
        StringBuilder list = new StringBuilder();
        foreach (KeyValuePair<string, byte[]> file in m_ResFiles)
        {
            list.Append(file.Key).Append('|').Append(Convert.ToHexStringLower(MD5.HashData(file.Value))).Append('|').Append(file.Value.Length).Append('\n');
        }
        return list.ToString();
    }

    /// <summary>
    /// The form field "message" holds {"func":"reqLoginServerInfo",...}; anything else gets result 1.
    /// </summary>
    private string LoginServerInfo(Dictionary<string, string> form)
    {
        string message;
        if (!form.TryGetValue("message", out message))
        {
            return "{\"result\":1}";
        }
        using (JsonDocument json = JsonDocument.Parse(message))
        {
            JsonElement func;
            if (!json.RootElement.TryGetProperty("func", out func) || func.GetString() != "reqLoginServerInfo")
            {
                return "{\"result\":1}";
            }
        }
        return "{\"result\":0,\"ip\":\"127.0.0.1\",\"port\":" + m_LoginPort + ",\"url\":\"\"}";
    }

    /// <summary>
    /// "ok" the first time a user sends the valid code, "-3" after that, "-1" for any other code.
    /// </summary>
    private string Gift(Dictionary<string, string> form)
    {
        string code;
        string userId;
        form.TryGetValue("key", out code);
        form.TryGetValue("userId", out userId);
        if (code != m_GiftCode)
        {
            return "-1";
        }
        return m_GiftTaken.Add(userId + "|" + code) ? "ok" : "-3";
    }

    /// <summary>
    /// The fields of an application/x-www-form-urlencoded body (what WWWForm posts).
    /// </summary>
    private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        if (!request.HasEntityBody)
        {
            return form;
        }
        string body;
        using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
        {
            body = reader.ReadToEnd();
        }
        foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int equals = pair.IndexOf('=');
            string key = equals < 0 ? pair : pair.Substring(0, equals);
            string value = equals < 0 ? string.Empty : pair.Substring(equals + 1);
            form[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
        }
        return form;
    }

    private static string FormText(Dictionary<string, string> form)
    {
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, string> field in form)
        {
            text.Append(' ').Append(field.Key).Append('=').Append(field.Value);
        }
        return text.ToString();
    }

    private static string Escape(string text)
    {
        return SecurityElement.Escape(text);
    }
}
