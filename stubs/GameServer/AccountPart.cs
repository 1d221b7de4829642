// Stand-in for the game's servers: 2144 accounts (name and password) and phone numbers bound to
// characters, on the game connection (register, log in, bind, change phone, change name) and on
// the login connection (log in or register before entering the game). SMS codes are those the
// sign-in service issued. Refusals are cbError with a code of ErrorCodeConfig.xml.
using System.Collections.Generic;
using netData;

public class AccountPart
{
    private const string Failed = "1";
    private const string WrongPassword = "6";
    private const string AccountTaken = "7";
    private const string WrongCode = "8";
    private const string NameTaken = "9";
    private const string PhoneTaken = "10";
    private const string HasAccount = "11";
    private World m_World;
    private SignInService m_SignIn;
    // The key cbPhoneOne handed out, by cid: step two of a phone change must bring it.
    private Dictionary<string, string> m_PhoneKeys = new Dictionary<string, string>();

    public AccountPart(World world, SignInService signIn)
    {
        m_World = world;
        m_SignIn = signIn;
        world.Game.On<AccRegisterData>("accRegister", AccRegister);
        world.Game.On<DoubleStringData>("accLoginVerify", AccLoginVerify);
        world.Game.On<DoubleStringData>("formalRegisterAcc", FormalRegisterAcc);
        world.Game.On<SmsRegisterData>("smsRegister", SmsRegister);
        world.Game.On<MobileParamsData>("mobileLogin", (connection, request) => MobileLogin(connection, request, "cbMobileLogin"));
        world.Game.On<SmsRegisterData>("modifyPhone", ModifyPhone);
        world.Game.On<StringData>("modifyNick", ModifyNick);
        world.Login.On<LoginPspParamsData>("loginAccLoginVerify", LoginAccLoginVerify);
        world.Login.On<LoginPspParamsData>("loginFormalAcc", LoginFormalAcc);
        world.Login.On<MobileParamsData>("loginMobileLogin", (connection, request) => MobileLogin(connection, request, "cbLoginMobileLogin"));
    }

    private ServerChar FindAccount(string name)
    {
        foreach (ServerChar c in m_World.ByCid.Values)
        {
            if (!string.IsNullOrEmpty(name) && c.Account == name)
            {
                return c;
            }
        }
        return null;
    }

    private ServerChar FindPhone(string mobile)
    {
        foreach (ServerChar c in m_World.ByCid.Values)
        {
            if (!string.IsNullOrEmpty(mobile) && c.Data.mobile == mobile)
            {
                return c;
            }
        }
        return null;
    }

    private static BindAccData Acc(bool result, ServerChar c)
    {
        BindAccData reply = new BindAccData();
        reply.result = result;
        reply.uid = c.Uid;
        reply.token = c.Token;
        reply.username = c.Account;
        return reply;
    }

    private static BindMobileData Mobile(bool result, ServerChar c, string mobile)
    {
        BindMobileData reply = new BindMobileData();
        reply.result = result;
        reply.uid = c.Uid;
        reply.token = c.Token;
        reply.mobile = mobile;
        return reply;
    }

    /// <summary>
    /// Gives the account NAME to C if it has none yet (a guest or phone character keeps its
    /// progress), otherwise to a new character; null when the name is empty or taken.
    /// </summary>
    private ServerChar Register(ServerChar c, string name, string password)
    {
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(password) || FindAccount(name) != null)
        {
            return null;
        }
        if (c == null || c.Account != null)
        {
            c = m_World.NewChar();
        }
        c.Account = name;
        c.Password = password;
        return c;
    }

    /// <summary>A true result: the uid's character (one without an account) now has the account.
    /// False: the name is taken and the password fits it, here is that account to log in to.</summary>
    private void AccRegister(Connection connection, AccRegisterData request)
    {
        ServerChar c;
        m_World.ByUid.TryGetValue(request.uid ?? string.Empty, out c);
        ServerChar taken = FindAccount(request.userName);
        if (taken != null)
        {
            if (taken.Password == request.password)
            {
                connection.Send("cbAccRegister", Acc(false, taken));
            }
            else
            {
                connection.Refuse(WrongPassword);
            }
            return;
        }
        if (c == null || c.Token != request.token || c.Account != null)
        {
            connection.Refuse(c != null && c.Account != null ? HasAccount : Failed);
            return;
        }
        connection.Send("cbAccRegister", Acc(true, Register(c, request.userName, request.password)));
    }

    /// <summary>The handlers read the result inverted: false is a fitting name and password. An
    /// unknown name or a wrong password is refused, as on the login connection.</summary>
    private void AccLoginVerify(Connection connection, DoubleStringData request)
    {
        ServerChar c = FindAccount(request.key);
        if (c == null || c.Password != request.value)
        {
            connection.Refuse(WrongPassword);
            return;
        }
        connection.Send("cbAccLoginVerify", Acc(false, c));
    }

    private void FormalRegisterAcc(Connection connection, DoubleStringData request)
    {
        ServerChar c = Register(connection.Char, request.key, request.value);
        if (c == null)
        {
            connection.Refuse(string.IsNullOrEmpty(request.key) ? Failed : AccountTaken);
            return;
        }
        connection.Send("cbFormalRegisterAcc", Acc(true, c));
    }

    private void LoginAccLoginVerify(Connection connection, LoginPspParamsData request)
    {
        ServerChar c = FindAccount(request.userName);
        if (c == null || c.Password != request.password)
        {
            connection.Refuse(WrongPassword);
            return;
        }
        connection.Send("cbLoginAccLoginVerify", Acc(false, c));
    }

    private void LoginFormalAcc(Connection connection, LoginPspParamsData request)
    {
        ServerChar c = Register(null, request.userName, request.password);
        if (c == null)
        {
            connection.Refuse(string.IsNullOrEmpty(request.userName) ? Failed : AccountTaken);
            return;
        }
        connection.Send("cbLoginFormalAcc", Acc(true, c));
    }

    /// <summary>
    /// A mobile reply binds the phone to the character; an empty one says the phone is another's,
    /// whose uid and token it carries (the player may log in to it).
    /// </summary>
    private void SmsRegister(Connection connection, SmsRegisterData request)
    {
        ServerChar c = connection.Char;
        if (!m_SignIn.Check(request.mobile, request.smstoken, request.smsCode))
        {
            connection.Refuse(WrongCode);
            return;
        }
        ServerChar owner = FindPhone(request.mobile);
        if (owner != null && owner != c)
        {
            connection.Send("cbSmsRegister", Mobile(false, owner, string.Empty));
            return;
        }
        c.Data.mobile = request.mobile;
        connection.Send("cbSmsRegister", Mobile(true, c, request.mobile));
    }

    /// <summary>
    /// False: the phone's character, to switch to. True: the phone had none; it now belongs to the
    /// player's guest character, or else to a new character.
    /// </summary>
    private void MobileLogin(Connection connection, MobileParamsData request, string reply)
    {
        if (!m_SignIn.Check(request.mobile, request.smstoken, request.vcode))
        {
            connection.Refuse(WrongCode);
            return;
        }
        ServerChar c = FindPhone(request.mobile);
        bool found = c != null;
        if (!found)
        {
            c = connection.Char;
            if (c == null || c.Account != null || !string.IsNullOrEmpty(c.Data.mobile))
            {
                c = m_World.NewChar();
            }
            c.Data.mobile = request.mobile;
        }
        connection.Send(reply, Mobile(!found, c, request.mobile));
    }

    /// <summary>Step one checks the code sent to the bound phone and hands out a key; step two
    /// takes that key and the code sent to the new phone, and binds the new phone.</summary>
    private void ModifyPhone(Connection connection, SmsRegisterData request)
    {
        ServerChar c = connection.Char;
        if (!m_SignIn.Check(request.mobile, request.smstoken, request.smsCode))
        {
            connection.Refuse(WrongCode);
        }
        else if (request.mobile == c.Data.mobile)
        {
            StringData key = new StringData();
            key.data = m_World.NewToken();
            m_PhoneKeys[c.Cid] = key.data;
            connection.Send("cbPhoneOne", key);
        }
        else if (!m_PhoneKeys.ContainsKey(c.Cid) || request.key != m_PhoneKeys[c.Cid])
        {
            connection.Refuse(Failed);
        }
        else if (FindPhone(request.mobile) != null)
        {
            connection.Refuse(PhoneTaken);
        }
        else
        {
            m_PhoneKeys.Remove(c.Cid);
            c.Data.mobile = request.mobile;
            DoubleStringData done = new DoubleStringData();
            done.key = request.mobile;
            done.value = c.Token;
            connection.Send("cbPhoneTwo", done);
        }
    }

    private void ModifyNick(Connection connection, StringData request)
    {
        ServerChar c = connection.Char;
        ServerChar other = m_World.FindByName(request.data);
        if (string.IsNullOrEmpty(request.data) || (other != null && other != c))
        {
            connection.Refuse(NameTaken);
            return;
        }
        c.Data.name = request.data;
        DoubleStringData ok = new DoubleStringData();
        ok.key = "ok";
        ok.value = request.data;
        connection.Send("cbModifyNick", ok);
    }
}
