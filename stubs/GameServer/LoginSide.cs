// Stand-in for the game's servers: the login connection. pspLogin makes a guest account on a new
// device (cbQuickReg), checks a saved uid and token otherwise, and hands out the game connection.
using System;
using netData;

public class LoginSide
{
    private World m_World;

    public LoginSide(World world)
    {
        m_World = world;
        world.Login.On<LoginParamsData>("pspLogin", PspLogin);
    }

    private void PspLogin(Connection connection, LoginParamsData request)
    {
        ServerChar c;
        if (string.IsNullOrEmpty(request.userName))
        {
            c = m_World.NewChar();
            QuickParamsData quick = new QuickParamsData();
            quick.uid = c.Uid;
            quick.token = c.Token;
            connection.Send("cbQuickReg", quick);
        }
        else if (!m_World.ByUid.TryGetValue(request.userName, out c) || c.Token != request.token)
        {
            StringData failed = new StringData();
            failed.data = "1";
            connection.Send("cbPspLoginFailed", failed);
            return;
        }
        EnterGame(connection, c);
    }

    /// <summary>cbGameIpPort: the game connection's address and a new sign for the character.</summary>
    public void EnterGame(Connection connection, ServerChar c)
    {
        c.GameSign = m_World.NewToken();
        connection.Send("cbGameIpPort", m_World.Address(m_World.Game, c.GameSign));
    }
}
