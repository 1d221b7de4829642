// Stand-in for the 2144 sign-in service the game calls at fixed URLs (http://mapi.2144.cn/...): an
// HTTP proxy on 127.0.0.1 that answers those URLs itself, so the player reaches it through the
// standard http_proxy setting (with no_proxy=127.0.0.1 for the game's own HTTP side). It issues SMS
// codes, printed in the server log in place of a text message; the game server accepts them. It
// takes photo uploads, deletes and reports into the game server's albums.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

public class SignInService
{
    private World m_World;
    private TcpListener m_Listener;
    private Dictionary<string, Func<Dictionary<string, string>, Dictionary<string, object>>> m_Paths = new Dictionary<string, Func<Dictionary<string, string>, Dictionary<string, object>>>();
    // "smstoken code" last issued for each phone number.
    private Dictionary<string, string> m_Codes = new Dictionary<string, string>();

    /// <summary>PHOTOURL: where the HTTP side serves pictures; an uploaded photo is a blank one there.</summary>
    public SignInService(World world, int port, string photoUrl)
    {
        m_World = world;
        m_Listener = new TcpListener(IPAddress.Loopback, port);
        On("/sms/register_send", form => SendCode(form, true));
        On("/sms/login_send", form => SendCode(form, false));
        On("/user/modify_phone_send", form => SendCode(form, true));
        On("/photo/upload", form => Photo(form, false, c => PhotoPart.AddPhoto(c, photoUrl + "photo" + c.Data.photoList.Count + ".png") != null));
        On("/photo/delete", form => Photo(form, false, c => PhotoPart.DeletePhoto(c, form.GetValueOrDefault("image_id"))));
        On("/photo/report", form => Photo(form, true, c => PhotoPart.ReportPhoto(c, form.GetValueOrDefault("image_id"))));
    }

    /// <summary>A photo call: uid names the album's owner, usertoken the caller (the owner, or any
    /// player for a REPORT); CHANGE changes the album.</summary>
    private Dictionary<string, object> Photo(Dictionary<string, string> form, bool report, Func<ServerChar, bool> change)
    {
        ServerChar owner;
        string token = form.GetValueOrDefault("usertoken");
        if (!m_World.ByUid.TryGetValue(form.GetValueOrDefault("uid", ""), out owner) || !(report ? m_World.ByUid.Values.Any(c => c.Token == token) : owner.Token == token))
        {
            return Fail("Invalid user");
        }
        if (!change(owner))
        {
            return Fail("No such photo");
        }
        Dictionary<string, object> reply = new Dictionary<string, object>();
        reply["status"] = "success";
        return reply;
    }

    /// <summary>Answers requests for PATH (any host): the form fields in, the JSON object out.</summary>
    public void On(string path, Func<Dictionary<string, string>, Dictionary<string, object>> handler)
    {
        m_Paths[path] = handler;
    }

    public void Start()
    {
        m_Listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = m_Listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    /// <summary>True once for the code last issued to MOBILE under SMSTOKEN.</summary>
    public bool Check(string mobile, string smstoken, string code)
    {
        string issued;
        if (mobile == null || !m_Codes.TryGetValue(mobile, out issued) || issued != smstoken + " " + code)
        {
            return false;
        }
        m_Codes.Remove(mobile);
        return true;
    }

    /// <summary>The service's refusal: its message under "0".</summary>
    public static Dictionary<string, object> Fail(string message)
    {
        Dictionary<string, object> reply = new Dictionary<string, object>();
        reply["status"] = "fail";
        reply["0"] = message;
        return reply;
    }

    /// <summary>A new code for the phone; USER: the request names a player by uid and usertoken.</summary>
    private Dictionary<string, object> SendCode(Dictionary<string, string> form, bool user)
    {
        string mobile;
        ServerChar c;
        if (!form.TryGetValue("mobile", out mobile) || mobile.Length != 11)
        {
            return Fail("Invalid phone number");
        }
        if (user && (!m_World.ByUid.TryGetValue(form.GetValueOrDefault("uid", ""), out c) || c.Token != form.GetValueOrDefault("usertoken")))
        {
            return Fail("Invalid user");
        }
        string smstoken = m_World.NewToken();
        string code = (100000 + m_World.Next(900000)).ToString();
        m_Codes[mobile] = smstoken + " " + code;
        Console.WriteLine("sign-in service: SMS code for " + mobile + ": " + code);
        Dictionary<string, object> reply = new Dictionary<string, object>();
        reply["status"] = "success";
        reply["mobile"] = mobile;
        reply["smstoken"] = smstoken;
        reply["uid"] = form.GetValueOrDefault("uid", "");
        return reply;
    }

    /// <summary>One request (request line with an absolute URI, as a proxy gets it), one reply.</summary>
    private void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                Stream stream = client.GetStream();
                string[] head = ReadHead(stream).Split("\r\n");
                string[] line = head[0].Split(' ');
                string type = string.Empty;
                int length = 0;
                foreach (string header in head)
                {
                    string[] pair = header.Split(':', 2);
                    if (pair[0].Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                    {
                        length = int.Parse(pair[1].Trim());
                    }
                    else if (pair[0].Trim().Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        type = pair[1].Trim();
                    }
                }
                byte[] body = new byte[length];
                for (int read = 0; read < length;)
                {
                    int n = stream.Read(body, read, length - read);
                    if (n <= 0)
                    {
                        return;
                    }
                    read += n;
                }
                string path = new Uri(new Uri("http://mapi.2144.cn"), line[1]).AbsolutePath;
                Func<Dictionary<string, string>, Dictionary<string, object>> handler;
                string status = "200 OK";
                string text = "{}";
                if (!m_Paths.TryGetValue(path, out handler))
                {
                    status = "404 Not Found";
                }
                else
                {
                    lock (m_World)
                    {
                        text = JsonSerializer.Serialize(handler(ReadForm(type, body)));
                    }
                }
                Console.WriteLine("sign-in service: " + line[0] + " " + line[1] + " -> " + status + " " + text);
                byte[] reply = Encoding.UTF8.GetBytes(text);
                byte[] replyHead = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(replyHead, 0, replyHead.Length);
                stream.Write(reply, 0, reply.Length);
            }
            catch (Exception e)
            {
                Console.WriteLine("sign-in service: " + e.Message);
            }
        }
    }

    private static string ReadHead(Stream stream)
    {
        StringBuilder head = new StringBuilder();
        while (!head.ToString().EndsWith("\r\n\r\n"))
        {
            int b = stream.ReadByte();
            if (b < 0)
            {
                break;
            }
            head.Append((char)b);
        }
        return head.ToString().TrimEnd();
    }

    /// <summary>The fields of a url-encoded or multipart form (a file part's bytes as Latin-1 text).</summary>
    private static Dictionary<string, string> ReadForm(string type, byte[] body)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        int boundary = type.IndexOf("boundary=");
        if (boundary < 0)
        {
            foreach (string pair in Encoding.UTF8.GetString(body).Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split('=', 2);
                form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : string.Empty;
            }
            return form;
        }
        string separator = "--" + type.Substring(boundary + 9).Trim('"');
        foreach (string part in Encoding.Latin1.GetString(body).Split(separator))
        {
            int split = part.IndexOf("\r\n\r\n");
            int name = part.IndexOf("name=\"");
            if (split > 0 && name > 0 && name < split)
            {
                string value = part.Substring(split + 4, Math.Max(0, part.Length - split - 6));
                bool file = part.Substring(0, split).Contains("filename=");
                form[part.Substring(name + 6, part.IndexOf('"', name + 6) - name - 6)] = file ? value : Encoding.UTF8.GetString(Encoding.Latin1.GetBytes(value));
            }
        }
        return form;
    }
}
