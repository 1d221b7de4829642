// Stand-in for the game's servers: each character's mailbox. A new character gets a welcome mail
// with an attachment and a plain one; collecting an attachment gives its awards, deleting removes
// mails whose attachment is collected or that had none.
using System;
using System.Collections.Generic;
using netData;

public class MailPart
{
    private Dictionary<string, List<MailData>> m_Mails = new Dictionary<string, List<MailData>>();
    private long m_NextId = 1;

    public MailPart(World world)
    {
        world.OnNewChar.Add(c =>
        {
            Send(c, "Welcome", "Welcome to Snake!<br>Here are a few gifts to start with.", "0#1#50|0#2#500|800001#3#5");
            Send(c, "Rules", "Be fair and have fun.", string.Empty);
        });
        world.Game.On<IntData>("getMail", GetMail);
        world.Game.On<LongData>("mailSpecificInfo", ReadMail);
        world.Game.On<LongDatas>("receiveMailAward", Collect);
        world.Game.On<LongDatas>("deleteMail", Delete);
    }

    /// <summary>Puts a mail from the system into C's mailbox; AWARDS as the config tables write them.</summary>
    public MailData Send(ServerChar c, string title, string text, string awards)
    {
        MailData mail = new MailData();
        mail.id = m_NextId++;
        mail.sender = "System";
        mail.mailTitle = title;
        mail.mailText = text;
        mail.mailTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        mail.awardList.AddRange(Awards.Parse(awards));
        mail.mailAttach = mail.awardList.Count > 0 ? 1 : 0;
        Box(c).Add(mail);
        return mail;
    }

    private List<MailData> Box(ServerChar c)
    {
        List<MailData> box;
        if (!m_Mails.TryGetValue(c.Cid, out box))
        {
            box = new List<MailData>();
            m_Mails[c.Cid] = box;
        }
        return box;
    }

    private void GetMail(Connection connection, IntData request)
    {
        MailsData mails = new MailsData();
        mails.addList.AddRange(Box(connection.Char));
        connection.Send("cbMail", mails);
    }

    private void ReadMail(Connection connection, LongData request)
    {
        MailData mail = Box(connection.Char).Find(m => m.id == request.data);
        if (mail == null)
        {
            connection.Refuse("1");
            return;
        }
        mail.mailRead = true;
        connection.Send("cbReadMail", mail);
    }

    /// <summary>cbMailUp marks the collected mails (mailAttach 2), then the awards follow.</summary>
    private void Collect(Connection connection, LongDatas request)
    {
        MailsData changed = new MailsData();
        List<AwardData> awards = new List<AwardData>();
        foreach (MailData mail in Box(connection.Char))
        {
            if (request.datas.Contains(mail.id) && mail.mailAttach == 1)
            {
                mail.mailAttach = 2;
                mail.mailRead = true;
                awards.AddRange(mail.awardList);
                changed.updateList.Add(mail);
            }
        }
        connection.Send("cbMailUp", changed);
        if (awards.Count > 0)
        {
            Awards.Give(connection.Char, awards);
        }
    }

    private void Delete(Connection connection, LongDatas request)
    {
        MailsData changed = new MailsData();
        Box(connection.Char).RemoveAll(mail =>
        {
            bool gone = request.datas.Contains(mail.id) && mail.mailAttach != 1;
            if (gone)
            {
                changed.delList.Add(mail.id);
            }
            return gone;
        });
        connection.Send("cbMailUp", changed);
    }
}
