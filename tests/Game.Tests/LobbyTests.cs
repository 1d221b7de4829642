/*
 * Drives lobby features through the client views the way a player would, then checks that the
 * client (GamePlayer and its managers) and the server's character record (ServerChar) agree. Each
 * test enters the lobby first, taps UI paths, and pumps frames until the expected text or state
 * appears. Server data is changed under a lock on GameRun.Server and sent with Awards.PushPurse,
 * and the test waits until the client shows the new value before acting on it. Tests close the
 * views and popups they open.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using netData;
using UnityEngine;
using Xunit;

/// <summary>Lobby jobs (mail, sign-in, store, gift codes) driven through the views against the server stand-in.</summary>
public class LobbyTests
{
    /// <summary>
    /// Enters the lobby and returns the server record of the client's current character, looked up
    /// by its Cid.
    /// </summary>
    static ServerChar Me()
    {
        GameRun.Lobby();
        return GameRun.Server.ByCid[GamePlayer.Instance.Cid];
    }

    /// <summary>Taps PATH and waits for TEXT on the screen.</summary>
    static void TapFor(string path, string text)
    {
        Assert.True(Player.Tap(path));
        // If the pump gives up, the failure message carries the full screen text, so it shows what
        // was visible instead.
        Assert.True(GameRun.Pump(() => Player.Look().Contains(text)), "no " + text + " after " + path + ":\n" + Player.Look());
    }

    /// <summary>Taps the cell of GRID whose lblName reads NAME, as a player picks an item by its name.</summary>
    static void TapCell(string grid, string name)
    {
        Transform cells = Player.Find(grid).transform;
        // Only cells active in the hierarchy count, so a hidden child with a matching label is
        // never tapped. The first match wins.
        for (int i = 0; i < cells.childCount; i++)
        {
            GameObject cell = cells.GetChild(i).gameObject;
            if (cell.activeInHierarchy && cell.transform.Find("lblName").GetComponent<UILabel>().text == name)
            {
                // Sends the click the cell's handler expects, and does not fail when no component
                // receives it.
                cell.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                return;
            }
        }
        // Reached only when no active cell's label matched.
        Assert.Fail("no " + name + " in " + grid);
    }

    static void SetMoney(ServerChar me, long money)
    {
        // The lock keeps this write from interleaving with the server's own use of the character
        // data.
        lock (GameRun.Server)
        {
            me.Data.money = money;
            Awards.PushPurse(me);
        }
        // Waits for the client balance, so the next tap is judged against the new amount.
        Assert.True(GameRun.Pump(() => GamePlayer.Instance.Money == money));
    }

    [Fact]
    public void CollectedMailGivesItsItemsAndDeletedMailLeavesNoMail()
    {
        ServerChar me = Me();
        MailManager mails = GamePlayer.Instance.GetMailManager();
        Assert.True(Player.Tap("MainView/Btn_Email"));
        Assert.True(GameRun.Pump(() => Player.Find("MailView") != null));
        // The list view names each row by the mail's id. A missing Welcome mail makes welcome
        // null, and the next line then throws.
        MailData welcome = mails.GetMailsListData().Find(mail => mail.mailTitle == "Welcome");
        TapFor("MailView/informa/left/ScrollView/UIGrid/" + welcome.id, "a few gifts");
        TapFor("MailView/informa/right/bottom/bottom/btnGet", "Pollen");
        // Item 800001 now holds 5 on the server and on the client, and the gold figures match.
        Assert.Equal(5, me.FindItem(800001).itemNum);
        Assert.Equal(5, GamePlayer.Instance.GetItemManager().GetItemByTempId(800001).Num);
        Assert.Equal(me.Data.gold, GamePlayer.Instance.Gold);
        Assert.True(Player.Tap("PrizePopView/Sprite"));

        Assert.True(Player.Tap("MailView/informa/left/btnDelAll"));
        // Deleting all empties the client's mail list.
        Assert.True(GameRun.Pump(() => mails.GetMailsListData().Count == 0));
        Assert.True(Player.Tap("MailView/informa/left/BtnClose"));
        // Reopened with no mail, the button shows a "No mail" popup.
        TapFor("MainView/Btn_Email", "No mail");
        Assert.True(Player.Tap("MaskPopView/BtnClose"));
    }

    [Fact]
    public void SignedTodayStaysSignedAndMakeUpWithoutGemsIsRefused()
    {
        ServerChar me = Me();
        ActivityManager signs = GamePlayer.Instance.GetActivityManager();
        int today = DateTime.Now.Day;
        // This month's rows of SignInConfig, as SignView shows them; today's names the purse
        // (type 1 gems, 2 money) and the amount.
        List<SignInDesc> month = DataManager.Instance.SignInDescContainer.GetListByMonth(DateTime.Now.Month);
        // The counter reads "signed/total", for example "0/30" before signing and "1/30" after.
        string days = "/" + month.Count;
        TapFor("MainView/Btn_Sign", "0" + days);
        string award = month.Find(desc => desc.m_day == today).m_award;
        // The award's first field picks the purse: 1 reads Gold, any other value reads Money.
        Func<long> purse = XmlHelper.GetIntValue(award, 1) == 1 ? () => GamePlayer.Instance.Gold : () => GamePlayer.Instance.Money;
        long held = purse();
        TapFor("SignView/sign", "PrizePopView");
        Assert.Contains("1" + days, Player.Look());
        // The second field is the amount. For example, held 50 plus amount 20 must give 70.
        Assert.Equal(held + XmlHelper.GetIntValue(award, 2), purse());
        Assert.True(Player.Tap("PrizePopView/Sprite"));
        Assert.True(Player.Tap("SignView/close"));
        SignsData before = signs.m_SignData;
        Assert.True(Player.Tap("MainView/Btn_Sign"));
        // Reopening the view replaces m_SignData, and that is detected here by a change of
        // reference.
        Assert.True(GameRun.Pump(() => signs.m_SignData != before));
        Assert.Equal(new List<int> { today }, signs.m_SignData.daylist);

        // A missed day of this month (none on the 1st), with fewer gems than GlobalConfig's ResignGemNum.
        if (DateTime.Now.Day > 1)
        {
            // Saved so the real gem count can be restored after the refusal check.
            int gold = me.Data.gold;
            lock (GameRun.Server)
            {
                me.Data.gold = 10;
                Awards.PushPurse(me);
            }
            Assert.True(GameRun.Pump(() => GamePlayer.Instance.Gold == 10));
            // Cell 1 is day 1, which has already passed because today is later than the 1st.
            Assert.True(Player.Tap("SignView/left/Panel/grid/1"));
            TapFor("SignView/resign", "Sign in for a missed day?");
            TapFor("DialogPopView/BtnSure", "Not enough gems");
            // The refused make-up leaves day 1 unsigned.
            Assert.DoesNotContain(1, signs.m_SignData.daylist);
            // The free-gem offer opens ShareView with the character's link; opening the link
            // counts a share.
            string link = me.Data.shareUrl.Split("||")[0];
            TapFor("DialogPopView/BtnSure", link);
            int total = me.Data.shareTotNum;
            // Blocking GET to the link. A non-success status fails the test.
            new HttpClient().Send(new HttpRequestMessage(HttpMethod.Get, link)).EnsureSuccessStatusCode();
            UILabel all = Player.Find("ShareView/Notice/prompt/All/Sprite/AllNum").GetComponent<UILabel>();
            // The total-shares label rises by exactly one, for example from 3 to 4.
            Assert.True(GameRun.Pump(() => all.text == (total + 1).ToString()));
            Assert.Equal(me.Data.shareBayNum.ToString(), Player.Find("ShareView/Notice/prompt/Day/Sprite/DayNum").GetComponent<UILabel>().text);
            Assert.True(Player.Tap("ShareView/Notice/close"));
            lock (GameRun.Server)
            {
                me.Data.gold = gold;
                Awards.PushPurse(me);
            }
        }
        Assert.True(Player.Tap("SignView/close"));
    }

    [Fact]
    public void BoughtSkinTakesTheMoneyAndIsWornAndTooLittleMoneyIsRefused()
    {
        ServerChar me = Me();
        // Saved balance. The assertions below put the skin's price at 300.
        long money = me.Data.money;
        const string grid = "StoreView/bottom/UIScrollView/UIGrid";
        TapFor("MainView/Btn_Skin", "Red Snake");
        // 100 is below the 300 price, so the purchase must be refused.
        SetMoney(me, 100);
        TapCell(grid, "Red Snake");
        TapFor("ResTipsView/bottom/money", "Not enough gold");
        Assert.True(Player.Tap("MaskPopView/BtnClose"));
        Assert.Null(me.FindItem(1002));

        SetMoney(me, money);
        TapCell(grid, "Red Snake");
        Assert.True(Player.Tap("ResTipsView/bottom/money"));
        ItemManager items = GamePlayer.Instance.GetItemManager();
        // Waits for both the new item and the charge. For example, 1000 becomes 700.
        Assert.True(GameRun.Pump(() => items.IsExistItemByTempId(1002) && GamePlayer.Instance.Money == money - 300));
        Assert.Equal(money - 300, me.Data.money);
        Assert.Contains((money - 300).ToString(), Player.Look());

        TapCell(grid, "Red Snake");
        Assert.True(Player.Tap("ResTipsView/bottom/sprUse"));
        Assert.True(GameRun.Pump(() => items.GetItemByTempId(1002).IsEquip));
        // Wearing 1002 takes 1001 off.
        Assert.False(items.GetItemByTempId(1001).IsEquip);
        Assert.True(me.FindItem(1002).isEquip);
        // On the server, equip slot 1 now holds skin 1002.
        Assert.Equal(1002, me.Data.equipList.Find(equip => equip.pos == 1).tempId);
        Assert.True(Player.Tap("StoreView/BtnClose"));
    }

    [Fact]
    public void GiftCodeIsTakenOnceThenRefusedAsUsed()
    {
        GameRun.Lobby();
        Assert.True(Player.Tap("MainView/Btn_Set"));
        Assert.True(Player.Tap("SettingView/Top/select/c"));
        UIInput code = Player.Find("SettingView/GiftExchange/Input").GetComponent<UIInput>();
        Assert.True(Player.Type("SettingView/GiftExchange/Input", "GIFT100"));
        Assert.True(Player.Tap("SettingView/GiftExchange/Btn_Exchange"));
        // A successful exchange clears the input field.
        Assert.True(GameRun.Pump(() => code.value == string.Empty));
        Assert.DoesNotContain("You already used this code", Player.Look());

        int frame = Time.frameCount;
        // Lets more than 60 frames pass before the second attempt.
        Assert.True(GameRun.Pump(() => Time.frameCount > frame + 60));
        Assert.True(Player.Type("SettingView/GiftExchange/Input", "GIFT100"));
        TapFor("SettingView/GiftExchange/Btn_Exchange", "You already used this code");
        // A refused code stays in the input.
        Assert.Equal("GIFT100", code.value);
        Assert.True(Player.Tap("MaskPopView/BtnClose"));
        Assert.True(Player.Tap("SettingView/BtnClose"));
    }
}
