/*
 * Fills the end-of-battle results screen with the local player's rank, rewards and stats, a
 * ranking list of players, and a list of per-opponent kill records, and offers buttons to replay,
 * share or leave. Init binds widgets by child path, wires all four buttons to one OnClick handler,
 * and picks which buttons are visible from the watching flag and the battle UI type. OnShow reads
 * the static kOverData, which must be assigned before the view is shown, fills the self panel, and
 * stores the length that a later share uses. Both lists reuse pooled row groups cloned from a
 * template item: the pool grows on demand and surplus rows are hidden. Sharing formats a
 * battlefield template string and dispatches per-platform share entries as a logic event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using netData;

public class ResultView : IView
{
    private UILabel m_kRank;
    private UISprite m_kRankBk;
    private UILabel m_kExp;
    private UILabel m_kGold;
    private UISprite m_kSex;
    private UILabel m_kLv;
    private UILabel m_kKill;
    private UILabel m_kTotalKill;
    private UILabel m_kLength;
    private UILabel m_kBigestLength;
    private UITexture m_kHead;
    private UISprite m_kExpBar;

    private UIGrid m_kOtherGrid;
    private GameObject m_kRankItemObj;
    /// <summary>
    /// Pool of rank rows, index-aligned with kOverData.rankList; OnShow grows it by cloning
    /// m_kRankItemObj and never removes entries, so rows past the current list length stay
    /// allocated but hidden.
    /// </summary>
    private List<RankItem> m_kOtherRanks = new List<RankItem>();
    private UIGrid m_kOtherGrid2;
    private GameObject m_kInfoItemObj;
    /// <summary>
    /// Pool of opponent rows, index-aligned with kOverData.enemyList and managed the same way as
    /// m_kOtherRanks, cloned from m_kInfoItemObj.
    /// </summary>
    private List<InfoItem> m_kOtherInfos = new List<InfoItem>();
    
    /// <summary>
    /// Static result data shared by OnShow and OnClick; it is assigned outside this class, and
    /// OnShow leaves every widget untouched when it is null.
    /// </summary>
    public static OverInfoData kOverData;
    /// <summary>
    /// Copied from myInfo.foodLength in OnShow and used by a Normal-battlefield share, so it holds
    /// the value from the most recent OnShow, or 0 before any.
    /// </summary>
    private int length;
    /// <summary>
    /// One row of the ranking list; Init binds its widgets by names relative to the cloned row, so
    /// every clone needs the same child names as the template.
    /// </summary>
    private class RankItem : IGroup
    {
        private UILabel m_kRank;
        private UISprite m_kRankSp;
        private UITexture m_kHead;
        private UILabel m_kName;
        private UILabel m_kTotalKill;
        private UILabel m_kKill;
        private UILabel m_kLength;
        private GameObject m_kBk;
        private UISprite m_kSex;

        protected override void Init()
        {
            m_kRank = this.GetChild<UILabel>("Rank");
            m_kRankSp = this.GetChild<UISprite>("RankSp");
            m_kHead = this.GetChild<UITexture>("Head");
            m_kName = this.GetChild<UILabel>("Name");
            m_kTotalKill = this.GetChild<UILabel>("TotalKillTitle");
            m_kKill = this.GetChild<UILabel>("KillTitle");
            m_kLength = this.GetChild<UILabel>("LengthTitle");
            m_kBk = this.GetChild("Bk");
            m_kSex = this.GetChild<UISprite>("Sex");
        }

        /// <summary>
        /// Shows exactly one of the two rank widgets: ranks 1 to 3 get a sprite, and any other rank
        /// gets localized text, e.g. rank 5 passes "5" to the "RankC" text. Sex 1 or 2 selects an
        /// icon sprite, and any other value hides the icon.
        /// </summary>
        public void SetInfo(int rank, string headURL, string name,  int totalKill, int kill, int length, int sex)
        {
            // Both rank widgets are switched off first because rows are reused, so a row that last
            // showed rank 2 must not keep its sprite when it now shows rank 7.
            m_kRankSp.gameObject.SetActive(false);
            m_kRank.gameObject.SetActive(false);
            if (rank == 1)
            {
                m_kRankSp.gameObject.SetActive(true);
                m_kRankSp.spriteName = "icon_BIG_top1";
                // MakePixelPerfect resizes the sprite to the new sprite's native size, since the
                // three rank sprites are set on the same widget.
                m_kRankSp.MakePixelPerfect();
            }
            else if (rank == 2)
            {
                m_kRankSp.gameObject.SetActive(true);
                m_kRankSp.spriteName = "icon_BIG_top2";
                m_kRankSp.MakePixelPerfect();
            }
            else if (rank == 3)
            {
                m_kRankSp.gameObject.SetActive(true);
                m_kRankSp.spriteName = "icon_BIG_top3";
                m_kRankSp.MakePixelPerfect();
            }
            else
            {
                m_kRank.gameObject.SetActive(true);
                m_kRank.text = UIHelper.GetLanguageText("RankC", rank.ToString());
            }

            UIHelper.SetRoundPhotoByUrl(m_kHead, headURL);
            m_kName.text = name;
            m_kTotalKill.text = UIHelper.GetLanguageText("KillNum", totalKill);
            m_kKill.text = UIHelper.GetLanguageText("MultiKill", kill);
            // The unit comes from the "Meter" text and is appended straight after the formatted
            // "Length" text, with no separator added here.
            m_kLength.text = UIHelper.GetLanguageText("Length", length) + DataManager.Instance.LanguageContainer.GetText("Meter");

            m_kBk.SetActive(true);
            if (sex == 1)
            {
                m_kSex.spriteName = "icon_nanxing";
                m_kSex.MakePixelPerfect();
            }
            else if (sex == 2)
            {
                m_kSex.spriteName = "icon_nvxing";
                m_kSex.MakePixelPerfect();
            }
            else
            {
                m_kSex.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// One row of the opponent list, showing how often the player and that opponent killed each
    /// other; it is pooled and reused like RankItem.
    /// </summary>
    private class InfoItem : IGroup
    {
        private UILabel m_kTitle;
        private UITexture m_kHead;
        private UILabel m_kName;
        private UISprite m_kSex;
        private UILabel m_kInfo1;
        private UILabel m_kInfo2;

        protected override void Init()
        {
            m_kTitle = this.GetChild<UILabel>("Title");
            m_kHead = this.GetChild<UITexture>("Head");
            m_kName = this.GetChild<UILabel>("Name");
            m_kSex = this.GetChild<UISprite>("Sex");
            m_kInfo1 = this.GetChild<UILabel>("Info1");
            m_kInfo2 = this.GetChild<UILabel>("Info2");
        }

        /// <summary>
        /// The title and info labels are cleared first and only written when kill or beKill is
        /// positive; with both zero the row shows no title or info text.
        /// </summary>
        public void SetInfo( string headURL, string name, int sex, int kill, int beKill)
        {
            UIHelper.SetRoundPhotoByUrl(m_kHead, headURL);
            m_kName.text = name;

            if (sex == 1)
            {
                m_kSex.spriteName = "icon_nanxing";
                m_kSex.MakePixelPerfect();
            }
            else if (sex == 2)
            {
                m_kSex.spriteName = "icon_nvxing";
                m_kSex.MakePixelPerfect();
            }
            else
            {
                // Any sex value other than 1 or 2 hides the icon.
                m_kSex.gameObject.SetActive(false);
            }

            m_kTitle.text = string.Empty;
            m_kInfo1.text = string.Empty;
            m_kInfo2.text = string.Empty;
            if (kill > 0)
            {
                // With both counts positive the combined title is used and both info lines are
                // filled; with kills only, Info2 stays empty.
                if (beKill > 0)
                {
                    m_kTitle.text = UIHelper.GetLanguageText("KillAndBeKillTitle");
                    m_kInfo2.text = UIHelper.GetLanguageText("BeKillInfo", beKill);
                }
                else
                {
                    m_kTitle.text = UIHelper.GetLanguageText("KillTitle");
                }
                m_kInfo1.text = UIHelper.GetLanguageText("KillInfo", kill);
            }
            else if (beKill > 0)
            {
                m_kTitle.text = UIHelper.GetLanguageText("BeKillTitle");
                m_kInfo2.text = UIHelper.GetLanguageText("BeKillInfo", beKill);
            }
        }
    }

    /// <summary>
    /// Paths are relative to the view root; the "Item" child under each grid is the template that
    /// OnShow clones for extra rows.
    /// </summary>
    protected override void Init()
    {
        m_kRank = this.GetChild<UILabel>("SelfDetails/Rank/Label");
        m_kRankBk = this.GetChild<UISprite>("SelfDetails/Rank");
        m_kExp = this.GetChild<UILabel>("SelfDetails/ExpTitle");
        m_kGold = this.GetChild<UILabel>("SelfDetails/GoldTitle/Gold");
        m_kTotalKill = this.GetChild<UILabel>("SelfDetails/TotalKillTitle/TotalKill");
        m_kSex = this.GetChild<UISprite>("SelfDetails/HeadBk/Sex");
        m_kKill = this.GetChild<UILabel>("SelfDetails/KillTitle/Kill");
        m_kLv = this.GetChild<UILabel>("SelfDetails/LvTitle/Lv");
        m_kExpBar = this.GetChild<UISprite>("SelfDetails/ExpBk/Exp");
        m_kHead = this.GetChild<UITexture>("SelfDetails/HeadBk/Head");
        m_kLength = this.GetChild<UILabel>("SelfDetails/LengthTitle/Length");
        m_kBigestLength = this.GetChild<UILabel>("SelfDetails/TotalLengthTitle/TotalLength");

        m_kOtherGrid = this.GetChild<UIGrid>("OtherDetails/Scroll View/Grid");
        m_kRankItemObj = this.GetChild("OtherDetails/Scroll View/Grid/Item");
        m_kOtherGrid2 = this.GetChild<UIGrid>("OtherDetails2/Scroll View/Grid");
        m_kInfoItemObj = this.GetChild("OtherDetails2/Scroll View/Grid/Item");

        // All four buttons share OnClick, which dispatches on the GameObject name, so renaming
        // these objects in the scene silently disables their action.
        GameObject objAgain = this.GetChild("Again");
        UIEventListener.Get(objAgain).onClick += OnClick;
        GameObject objShare = this.GetChild("Share");
        UIEventListener.Get(objShare).onClick += OnClick;
        GameObject objBack = this.GetChild("Back");
        UIEventListener.Get(objBack).onClick += OnClick;
        GameObject objBack2 = this.GetChild("Back2");
        UIEventListener.Get(objBack2).onClick += OnClick;

        // A watching user sees only Back2. Otherwise a Normal UI shows Again, Share and Back, and
        // an Arcade UI hides Again. Any other UI type leaves the buttons as the prefab has them.
        if (CommonDefine.IsWatching)
        {
            objAgain.SetActive(false);
            objShare.SetActive(false);
            objBack.SetActive(false);
            objBack2.SetActive(true);
        }
        else
        {
            if (BattleData.Instance().battleUIType == (int)UIType.Normal)
            {
                objAgain.SetActive(true);
                objShare.SetActive(true);
                objBack.SetActive(true);
                objBack2.SetActive(false);
            }
            else if (BattleData.Instance().battleUIType == (int)UIType.Arcade)
            {
                objAgain.SetActive(false);
                objShare.SetActive(true);
                objBack.SetActive(true);
                objBack2.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Dispatches on the clicked object's name: Again restarts the battle, Share formats and sends
    /// share content, and either back button ends the battle.
    /// </summary>
    private void OnClick(GameObject go)
    {
        if (go.name == "Again")
        {
            GameMain.Instance.GetGameState<GameBattle>().ReStartBattleAgain();
        }
        else if (go.name == "Share")
        {
            // The battle template id is checked against EBattlefield values. It also looks up the
            // share template, so both must use the same numbering.
            if (BattleData.Instance().battleTempId == (int)EBattlefield.Normal)
            {
                BattlefieldDesc desc = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId);
                if (desc != null)
                {
                    int rank = ResultView.kOverData.myInfo.myRank;
                    // The template receives {0} as the stored length, {1} as the rank and {2} as
                    // an empty string, e.g. length 120 and rank 3 fill the first two slots with
                    // "120" and "3".
                    string content = string.Format(desc.m_share, length, rank, string.Empty);
                    ShareContent(content);
                }
            }
            else if (BattleData.Instance().battleTempId == (int)EBattlefield.Endless)
            {
                BattlefieldDesc desc = DataManager.Instance.BattlefieldDescContainer.GetData(BattleData.Instance().battleTempId);
                // For Endless battles, slot {0} holds the player's Score plus the battle's score,
                // e.g. 500 + 80 gives 580; the rank and empty string follow as in the Normal
                // branch.
                int fenshu = GamePlayer.Instance.Score + ResultView.kOverData.score;
                string content = string.Format(desc.m_share, fenshu, ResultView.kOverData.myInfo.myRank, string.Empty);
                ShareContent(content);
            }
        }
        else if (go.name == "Back" || go.name == "Back2")
        {
            // Back and Back2 act the same; they only differ in which setup Init makes visible.
            GameMain.Instance.GetGameState<GameBattle>().EndBattle();
        }
    }

    /// <summary>
    /// Builds five entries that share the same content. The first four also share the localized
    /// "ShareTap" title and the long share URL as a web page. The last entry has no title or web
    /// URL; instead its content joins the "WeiboHuaTi" text, two spaces, the content, a space and
    /// ShareUrl.
    /// </summary>
    private void ShareContent(string content)
    {
        List<ShareContent> SocialContentList = new List<ShareContent>();

        ShareContent shareContent = new ShareContent();
        shareContent.m_Platform = ESocialSharePlatform.Moments;
        shareContent.m_ShareType = ESocialShareType.WebPage;
        shareContent.title = UIHelper.GetLanguageText("ShareTap");
        shareContent.content = content;
        shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        SocialContentList.Add(shareContent);

        shareContent = new ShareContent();
        shareContent.m_Platform = ESocialSharePlatform.Wechat;
        shareContent.m_ShareType = ESocialShareType.WebPage;
        shareContent.title = UIHelper.GetLanguageText("ShareTap");
        shareContent.content = content;
        shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        SocialContentList.Add(shareContent);

        shareContent = new ShareContent();
        shareContent.m_Platform = ESocialSharePlatform.QZone;
        shareContent.m_ShareType = ESocialShareType.WebPage;
        shareContent.title = UIHelper.GetLanguageText("ShareTap");
        shareContent.content = content;
        shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        SocialContentList.Add(shareContent);

        shareContent = new ShareContent();
        shareContent.m_Platform = ESocialSharePlatform.QQ;
        shareContent.m_ShareType = ESocialShareType.WebPage;
        shareContent.title = UIHelper.GetLanguageText("ShareTap");
        shareContent.content = content;
        shareContent.webUrl = GamePlayer.Instance.ShareLongUrl;
        SocialContentList.Add(shareContent);

        shareContent = new ShareContent();
        shareContent.m_Platform = ESocialSharePlatform.Weibo;
        shareContent.m_ShareType = ESocialShareType.WebPage;
        shareContent.content = DataManager.Instance.LanguageContainer.GetText("WeiboHuaTi") + "  " + content + " " + GamePlayer.Instance.ShareUrl;
        SocialContentList.Add(shareContent);

        // The entries go out as one array through SendLogicEventForce addressed to
        // ShareSocialView, which handles the actual platform choice.
        LogicEventDispatcher.Instance.SendLogicEventForce<ShareSocialView>(LogicEventType.ShareContent, SocialContentList.ToArray());
    }

    /// <summary>
    /// Always returns EscapeState.Wait, whatever the state of the view.
    /// </summary>
    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }

    protected override void OnShow()
    {
        // The two logs multiply the food counts by fixed factors for diagnostics only; they do not
        // affect what is displayed.
        Debuger.Log("Add Food Data Size : " + 32 * BattleData.Instance().totalAddFoodCount);
        Debuger.Log("Del Food Data Size : " + 8 * BattleData.Instance().totalDelFoodCount);

        // When kOverData is null, nothing below runs, and the widgets keep whatever they showed
        // last time.
        if (kOverData != null)
        {
            if (kOverData.myInfo.myRank == 1)
            {
                m_kRankBk.spriteName = "icon_BIG_top1";
            }
            else if (kOverData.myInfo.myRank == 2)
            {
                m_kRankBk.spriteName = "icon_BIG_top2";
            }
            else if (kOverData.myInfo.myRank == 3)
            {
                m_kRankBk.spriteName = "icon_BIG_top3";
            }
            else
            {
                // For ranks beyond 3 the background sprite is cleared, but the rank label below is
                // still written for every rank.
                m_kRankBk.spriteName = string.Empty;
            }
            m_kRank.text = UIHelper.GetLanguageText("RankC", kOverData.myInfo.myRank.ToString());
            
            m_kExp.text = UIHelper.GetLanguageText("GetExp", kOverData.exp);
            // Gold is shown with a leading plus sign, e.g. money 50 becomes "+50".
            m_kGold.text = "+" + kOverData.money;

            if (kOverData.myInfo.sex == 1)
            {
                m_kSex.spriteName = "icon_nanxing";
                m_kSex.MakePixelPerfect();
            }
            else if (kOverData.myInfo.sex == 2)
            {
                m_kSex.spriteName = "icon_nvxing";
                m_kSex.MakePixelPerfect();
            }
            else
            {
                // Unlike the row items, the self panel clears the sprite name rather than hiding
                // the icon for other sex values.
                m_kSex.spriteName = string.Empty;
            }
            
            m_kTotalKill.text = kOverData.myInfo.killTotal.ToString();
            m_kKill.text = kOverData.myInfo.serialKill.ToString();
            length = kOverData.myInfo.foodLength;
            m_kLength.text = length.ToString() + DataManager.Instance.LanguageContainer.GetText("Meter");
            m_kBigestLength.text = kOverData.myInfo.foodMaxLength.ToString() + DataManager.Instance.LanguageContainer.GetText("Meter");
            m_kLv.text = kOverData.myInfo.lv.ToString();
            // The bar is always set to full; it is not derived from the experience gained.
            m_kExpBar.fillAmount = 1;
            UIHelper.SetRoundPhotoByUrl(m_kHead, kOverData.myInfo.resCode);

            if (kOverData.rankList.Count > 0)
            {
                // Row i reuses pooled entry i when one exists and otherwise clones a new one, so
                // the pool only grows, e.g. lists of 3 and then 6 leave six pooled rows.
                for (int i = 0; i < kOverData.rankList.Count; i++)
                {
                    RoomCharInfoData tempData = kOverData.rankList[i];
                    RankItem temp;
                    if (i >= m_kOtherRanks.Count)
                    {
                        temp = CloneGroup<RankItem>(m_kRankItemObj);
                        m_kOtherRanks.Add(temp);
                    }
                    else
                    {
                        temp = m_kOtherRanks[i];
                    }
                    temp.SetInfo(tempData.myRank, tempData.resCode, tempData.name, tempData.killTotal, tempData.serialKill, tempData.foodLength, tempData.sex);
                    temp.Show();
                }

                // Hides pooled rows past the current list, e.g. a pool of 8 rows and a list of 5
                // hide rows 5 to 7.
                for (int i = kOverData.rankList.Count; i < m_kOtherRanks.Count; i++)
                {
                    m_kOtherRanks[i].Hide();
                }
            }

            // Reposition runs after the rows are shown and hidden so the grid lays out only the
            // active rows.
            m_kOtherGrid.Reposition();

            if (kOverData.enemyList.Count > 0)
            {
                for (int i = 0; i < kOverData.enemyList.Count; i++)
                {
                    OverEnemyInfoData tempData = kOverData.enemyList[i];
                    InfoItem temp;
                    if (i >= m_kOtherInfos.Count)
                    {
                        temp = CloneGroup<InfoItem>(m_kInfoItemObj);
                        m_kOtherInfos.Add(temp);
                    }
                    else
                    {
                        temp = m_kOtherInfos[i];
                    }
                    temp.SetInfo(tempData.resCode, tempData.name, tempData.sex, tempData.killCnt, tempData.killedCnt);
                    temp.Show();
                }
            }
            // This loop sits outside the count check, so an empty enemy list hides every pooled
            // opponent row.
            for (int i = kOverData.enemyList.Count; i < m_kOtherInfos.Count; i++)
            {
                m_kOtherInfos[i].Hide();
            }

            // Lays out the opponent grid after its rows are shown or hidden, as with the ranking
            // grid.
            m_kOtherGrid2.Reposition();
        }
    }
}
