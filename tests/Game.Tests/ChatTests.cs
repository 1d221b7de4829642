using System.Text;
using netData;
using UnityEngine;
using Xunit;

/// <summary>Chat (J9) through ChatView, with a TestClient as the other player.</summary>
public class ChatTests
{
    const string Input = "ChatView/Center/Panel/Input/Input";

    /// <summary>Lets the last send's cooldown run out.</summary>
    static void WaitCooldown()
    {
        float ready = Time.time + GamePlayer.Instance.GetChatManager.MaxChatInterval;
        GameRun.Pump(() => Time.time > ready);
    }

    /// <summary>Opens ChatView from the lobby, the last send's cooldown over.</summary>
    static void OpenChat()
    {
        GameRun.Lobby();
        WaitCooldown();
        Assert.True(Player.Tap("MainView/Down/Btn_Chat"));
        Assert.True(GameRun.Pump(() => Player.Look().Contains("Channel ")));
        EnteredChat();
    }

    /// <summary>Waits until the game's chat connection is up and has sent intoChatServer (which
    /// has no reply) a moment ago.</summary>
    static void EnteredChat()
    {
        Assert.True(GameRun.Pump(() => NetworkManager.Instance.ChatNet.IsConnected()));
        int frames = 0;
        GameRun.Pump(() => ++frames > 10);
        System.Threading.Thread.Sleep(200);
    }

    static void CloseChat()
    {
        Player.Back();
        Assert.True(GameRun.Pump(() => Player.Find("ChatView") == null));
    }

    /// <summary>The other player's chat connection, in the room the game's player is in.</summary>
    static Connection EnterChat(TestClient other)
    {
        Connection chat = other.Connect(GameRun.Server.Chat.Port);
        DoubleStringData into = new DoubleStringData();
        into.key = other.Char.cid;
        into.value = GamePlayer.ChatUserSign;
        chat.Send("intoChatServer", into);
        return chat;
    }

    /// <summary>Taps tab N until its panel SHOWS: the stand-in's tabs have no toggle group (the
    /// prefab's is missing), so a tab left on by the last close is turned off by the first tap.</summary>
    static void SelectTab(int n, string shows)
    {
        for (int i = 0; i < 2 && Player.Find("ChatView/Center/Panel/" + shows) == null; i++)
        {
            Player.Tap("ChatView/Center/Panel/Toggle/" + n);
        }
        Assert.NotNull(Player.Find("ChatView/Center/Panel/" + shows));
    }

    static ChatData Message(ChatType type, string text)
    {
        ChatData message = new ChatData();
        message.type = (int)type;
        message.msg = Encoding.UTF8.GetBytes(text);
        return message;
    }

    static ChatData ExpectChat(TestClient client, string text)
    {
        ChatData message;
        do
        {
            message = client.Expect<ChatData>("cbChat");
        }
        while (Encoding.UTF8.GetString(message.msg) != text);
        return message;
    }

    [Fact]
    public void TwoPlayersInOneRoomBothSeeAMessage()
    {
        OpenChat();
        using (TestClient other = TestClient.LogIn())
        {
            Connection chat = EnterChat(other);
            chat.Send("chat", Message(ChatType.CommonalityType, "hello from the other"));
            Assert.True(GameRun.Pump(() => Player.Look().Contains("hello from the other")));

            Assert.True(Player.Type(Input, "hi back"));
            Assert.True(GameRun.Pump(() => Player.Look().Contains("     hi back")));
            Assert.Equal(GamePlayer.Instance.Uid, ExpectChat(other, "hi back").uid);

            // A horn shows on the open public tab as it comes.
            lock (GameRun.Server)
            {
                GameRun.Server.ByCid[other.Char.cid].AddItem(ChatPart.HornId, 1);
            }
            other.Game.Send("chat", Message(ChatType.HornType, "horn from the other"));
            Assert.True(GameRun.Pump(() => Player.Look().Contains("horn from the other")));
            chat.Close();
        }
        CloseChat();
    }

    /// <summary>Whether a float showed TEXT (the stand-in has no float tweens: it ends at once).</summary>
    static bool Floated(string text)
    {
        IView floats = GUIManager.Instance.GetView<FloatPopView>();
        for (int i = 1; floats != null && i <= 5; i++)
        {
            if (floats.GetChildByPath("LabContent" + i).GetComponent<UILabel>().text.Contains(text))
            {
                return true;
            }
        }
        return false;
    }

    [Fact]
    public void MessageWithinTheCooldownIsRefused()
    {
        OpenChat();
        Player.Type(Input, "first of two");
        Player.Type(Input, "second too soon");
        Assert.True(GameRun.Pump(() => Floated("One message every 3 s")));
        WaitCooldown();
        Player.Type(Input, "third in time");
        Assert.True(GameRun.Pump(() => Player.Look().Contains("third in time")));
        Assert.Contains("first of two", Player.Look());
        Assert.DoesNotContain("second too soon", Player.Look());
        CloseChat();
    }

    [Fact]
    public void FilteredWordIsMaskedBeforeItIsSent()
    {
        OpenChat();
        Player.Type(Input, "you cheat");
        Assert.True(GameRun.Pump(() => Player.Look().Contains("     you *****")));
        CloseChat();
    }

    static string Quantity()
    {
        return Player.Find("ChatView/Center/Panel/Horn/Lbl_Quantity").GetComponent<UILabel>().text;
    }

    [Fact]
    public void HornNeedsAHornItemAndCostsOne()
    {
        OpenChat();
        SelectTab(2, "Horn");
        Assert.True(Player.Tap("ChatView/Center/Panel/Horn/Btn_Send1"));
        Assert.True(GameRun.Pump(() => Player.Look().Contains("You have no horn")));
        Player.Tap("MaskPopView/BtnClose");
        CloseChat();

        // The server gives two horns; the player sees them after logging in again.
        ServerChar me = GameRun.Server.ByCid[GamePlayer.Instance.Cid];
        lock (GameRun.Server)
        {
            me.AddItem(ChatPart.HornId, 2);
        }
        GameMain.Instance.ResetGame();
        OpenChat();
        using (TestClient other = TestClient.LogIn())
        {
            SelectTab(2, "Horn");
            Assert.Equal("2", Quantity());
            Player.Type("ChatView/Center/Panel/Horn/Input1", "horn to all");
            Player.Tap("ChatView/Center/Panel/Horn/Btn_Send1");
            Assert.True(GameRun.Pump(() => Player.Look().Contains("horn to all") && Quantity() == "1"));
            Assert.Equal((int)ChatType.HornType, ExpectChat(other, "horn to all").type);
            Assert.Equal(1, me.FindItem(ChatPart.HornId).itemNum);

            WaitCooldown();
            Player.Type("ChatView/Center/Panel/Horn/Input1", "last horn");
            Player.Tap("ChatView/Center/Panel/Horn/Btn_Send1");
            Assert.True(GameRun.Pump(() => Player.Look().Contains("last horn") && Quantity() == "0"));
            Assert.Null(me.FindItem(ChatPart.HornId));
        }
        CloseChat();
    }

    [Fact]
    public void PrivateMessageOpensAConversationAndTheReplyGoesToThePartner()
    {
        OpenChat();
        using (TestClient other = TestClient.LogIn())
        {
            Connection chat = EnterChat(other);
            ChatData whisper = Message(ChatType.PrivateChatType, "just for you");
            whisper.toUid = GamePlayer.Instance.Uid;
            chat.Send("chat", whisper);
            ExpectChat(other, "just for you");
            SelectTab(4, "PrivateChat");
            Assert.True(GameRun.Pump(() => Player.Look().Contains("just for you")));

            Player.Type(Input, "private reply");
            Assert.Equal(other.Uid, ExpectChat(other, "private reply").toUid);
            Assert.True(GameRun.Pump(() => Player.Look().Contains("private reply")));
            chat.Close();
        }
        CloseChat();
    }

    [Fact]
    public void ChatEnteredElsewhereKicksOnlyTheChatAndReopeningChatTakesItBack()
    {
        GameRun.Lobby();
        EnteredChat();
        using (TestClient other = TestClient.LogIn())
        {
            Connection chat = other.Connect(GameRun.Server.Chat.Port);
            DoubleStringData into = new DoubleStringData();
            into.key = GamePlayer.Instance.Cid;
            into.value = GamePlayer.ChatUserSign;
            chat.Send("intoChatServer", into);
            Assert.True(GameRun.Pump(() => Player.Look().Contains("Your account logged in elsewhere")));
            Assert.False(NetworkManager.Instance.ChatNet.IsConnected());
            Player.Tap("MaskPopView/BtnClose");

            OpenChat();
            Assert.Equal("4", other.Expect<StringData>("cbChatKick").data);
        }
        CloseChat();
    }
}
