/*
 * Drives the in-battle HUD: countdown timer, mini-map marker, kill messages, a rank panel, a death
 * panel, a battery readout and the touch controls that steer the current snake. Init looks up the
 * widgets, wires NGUI listeners and subscribes to three logic events, and OnReceiveLogicEvent then
 * refreshes the rank, kill and death parts from the BattleDataLoc singleton. OnPress and OnDrag
 * write the shared fields isTouch, m_kTargetPos and lastPressTime, and Update reads them each
 * frame to animate the arrow or joystick knob. The control mode comes from
 * PlayerPrefsManager.GetOperate(), and the code handles the values 1, 2 and 3.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleLocView : IView
{
    /// <summary>
    /// Rank panel: up to ten rows laid out by a grid from clones of a template row, plus one
    /// separate row for the local player; clicking the mark collapses or expands the panel with
    /// three tweens.
    /// </summary>
    class RankGroup : IGroup
    {
        private TweenScale m_kTwScale;
        private TweenAlpha m_kTwAlpha;
        private TweenPosition m_kTwPos;
        private UIGrid m_kGrid;
        List<RankItem> m_kRankItems;
        GameObject m_kRankItemObj;
        UISprite m_kMark;
        RankItem m_kSelfItem;

        /// <summary>
        /// Starts true, so the first click on the mark plays the tweens in reverse and collapses
        /// the panel.
        /// </summary>
        bool isShow = true;

        protected override void Init()
        {
            // The pool list must exist before SetInfo runs, because SetInfo indexes and grows it.
            m_kRankItems = new List<RankItem>();
            m_kGrid = GetChild<UIGrid>("RankDetails/Grid");
            m_kTwScale = m_UIGameObj.transform.Find("RankDetails").GetComponent<TweenScale>();
            m_kTwAlpha = m_UIGameObj.transform.Find("RankDetails").GetComponent<TweenAlpha>();
            m_kTwPos = m_UIGameObj.transform.Find("Self").GetComponent<TweenPosition>();
            m_kRankItemObj = GetChild("RankDetails/Grid/RankItem");
            m_kMark = GetChild<UISprite>("Self/Mark");
            GameObject m_kSelf = GetChild("Self/SelfItem");
            // The player's own row reuses the RankItem layout, so it gets the same icon and colour
            // rules as the list rows.
            m_kSelfItem = CreateGroup<RankItem>(m_kSelf);
            GameObject go = GetChild("Self/Mark");
            UIEventListener.Get(go).onClick += OnClickRankSelf;
        }

        public void SetInfo(BattleDataLoc.LocRankData[] data)
        {
            // An empty array returns before anything changes, so the existing rows and the self
            // row keep their last values.
            if (data.Length == 0)
                return;

            for (int i = 0; i < data.Length; i++)
            {
                // Only indices 0 to 9 are drawn; with 15 entries, ten rows are filled and the rest
                // are ignored.
                if (i > 9)
                    break;
                RankItem item = null;
                // Rows are pooled: an existing row is reused when there is one, and a clone is
                // made only when the list is shorter. The pool can grow but never shrinks.
                if (i < m_kRankItems.Count)
                {
                    item = m_kRankItems[i];
                }
                else
                {
                    item = CloneGroup<RankItem>(m_kRankItemObj);
                    m_kRankItems.Add(item);
                }
                // Ranks in the data start at zero and are shown starting at one, so a data rank of
                // 0 displays as 1 and gets the first-place icon.
                item.SetInfo(data[i].rank + 1, data[i].name, data[i].energy, false);
                item.Show();
            }

            // Pooled rows past the new data length are hidden. For example, 6 entries after an
            // earlier update of 8 hide rows 6 and 7.
            for (int i = data.Length; i < m_kRankItems.Count; i++)
            {
                m_kRankItems[i].Hide();
            }

            // Repositioning after the show and hide calls lets the grid lay out the rows that are
            // now active.
            m_kGrid.Reposition();

            // The self row is refreshed only when self data exists; otherwise it keeps its
            // previous contents.
            if (BattleDataLoc.Instance().kSelfSnakeDataLoc != null)
            {
                string name = BattleDataLoc.Instance().kSelfSnakeDataLoc.name;
                int score = BattleDataLoc.Instance().kSelfSnakeDataLoc.energy;
                int rank = BattleDataLoc.Instance().kSelfSnakeDataLoc.rank;
                m_kSelfItem.SetInfo(rank + 1, name, score, true);
            }
        }

        void OnClickRankSelf(GameObject go)
        {
            // The flag is flipped first, so Play(true) runs the tweens forward to show the panel
            // and Play(false) runs them back to hide it. The mark is rotated 180 degrees while the
            // panel is collapsed.
            isShow = !isShow;
            m_kTwPos.Play(isShow);
            m_kTwScale.Play(isShow);
            m_kTwAlpha.Play(isShow);
            if (isShow)
            {
                m_kMark.transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                m_kMark.transform.eulerAngles = new Vector3(0, 0, 180);
            }
        }

        /// <summary>
        /// One rank row. Ranks 1 to 3 show an icon sprite and a fixed colour; every other rank
        /// shows its number in a label.
        /// </summary>
        class RankItem : IGroup
        {
            UILabel m_kRankNum;
            UISprite m_kRankSp;
            UILabel m_kName;
            UILabel m_kScore;

            protected override void Init()
            {
                m_kRankNum = GetChild<UILabel>("RankLab");
                m_kRankSp = GetChild<UISprite>("RankSp");
                m_kName = GetChild<UILabel>("NameLab");
                m_kScore = GetChild<UILabel>("ScoreLab");
            }

            public void SetInfo(int rankNum, string name, int score, bool self)
            {
                // For ranks 1 to 3 the sprite is shown and the number label hidden. The sprite
                // name is assigned, and MakePixelPerfect called, only when the name differs, so a
                // row that keeps its place is not resized again.
                if (rankNum == 1)
                {
                    if (!m_kRankSp.gameObject.activeInHierarchy)
                    {
                        m_kRankSp.gameObject.SetActive(true);
                    }
                    if (m_kRankNum.gameObject.activeInHierarchy)
                    {
                        m_kRankNum.gameObject.SetActive(false);
                    }
                    if (m_kRankSp.spriteName != "icon_top1")
                    {
                        m_kRankSp.spriteName = "icon_top1";
                        m_kRankSp.MakePixelPerfect();
                    }

                    m_kName.color = new Color32(255, 95, 20, 255);
                    m_kScore.color = new Color32(255, 95, 20, 255);
                }
                else if (rankNum == 2)
                {
                    if (!m_kRankSp.gameObject.activeInHierarchy)
                    {
                        m_kRankSp.gameObject.SetActive(true);
                    }
                    if (m_kRankNum.gameObject.activeInHierarchy)
                    {
                        m_kRankNum.gameObject.SetActive(false);
                    }
                    if (m_kRankSp.spriteName != "icon_top2")
                    {
                        m_kRankSp.spriteName = "icon_top2";
                        m_kRankSp.MakePixelPerfect();
                    }

                    m_kName.color = new Color32(30, 180, 190, 255);
                    m_kScore.color = new Color32(30, 180, 190, 255);
                }
                else if (rankNum == 3)
                {
                    if (!m_kRankSp.gameObject.activeInHierarchy)
                    {
                        m_kRankSp.gameObject.SetActive(true);
                    }
                    if (m_kRankNum.gameObject.activeInHierarchy)
                    {
                        m_kRankNum.gameObject.SetActive(false);
                    }
                    if (m_kRankSp.spriteName != "icon_top3")
                    {
                        m_kRankSp.spriteName = "icon_top3";
                        m_kRankSp.MakePixelPerfect();
                    }

                    m_kName.color = new Color32(60, 155, 30, 255);
                    m_kScore.color = new Color32(60, 155, 30, 255);
                }
                else
                {
                    // Ranks from 4 up show the numeric label. The colour is reset to white only
                    // for rows other than the player's own, so the self row keeps whatever colour
                    // its labels already have.
                    if (!m_kRankNum.gameObject.activeInHierarchy)
                    {
                        m_kRankNum.gameObject.SetActive(true);
                    }
                    if (m_kRankSp.gameObject.activeInHierarchy)
                    {
                        m_kRankSp.gameObject.SetActive(false);
                    }
                    m_kRankNum.text = rankNum.ToString();

                    if (!self)
                    {
                        m_kName.color = new Color32(255, 255, 255, 255);
                        m_kScore.color = new Color32(255, 255, 255, 255);
                    }
                }

                // The text is assigned only when it differs, which avoids writing the same value
                // to the label on every update.
                if (m_kName.text != name)
                {
                    m_kName.text = name;
                }

                // The score is followed by the localized "Meter" text, so 120 is shown as "120"
                // with that text appended.
                string scoreString = score.ToString() + DataManager.Instance.LanguageContainer.GetText("Meter");
                if (scoreString != m_kScore.text)
                {
                    m_kScore.text = scoreString;
                }
            }
        }
    }

    /// <summary>
    /// Death panel: it shows who killed the player, the final length and the kill count, and offers
    /// share, revive and back-to-menu buttons.
    /// </summary>
    class DeadGroup : IGroup
    {
        UILabel m_kKillBySomeOneLabel;
        UILabel m_kLengthLabel;
        UILabel m_kKill;
        UILabel m_kRevive;
        /// <summary>
        /// Caches the length at death in SetInfo so that OnShare later formats that value and not a
        /// newer one.
        /// </summary>
        int length;

        protected override void Init()
        {
            m_kKillBySomeOneLabel = GetChild<UILabel>("KillBySomeone");
            m_kLengthLabel = GetChild<UILabel>("LengthTitle/Length");
            m_kKill = GetChild<UILabel>("KillTitle/Kill");
            m_kRevive = GetChild<UILabel>("Revive");
            m_kRevive.text = DataManager.Instance.LanguageContainer.GetText("Revive");
            GameObject go = GetChild("Share");
            UIEventListener.Get(go).onClick += OnShare;
            GameObject goRe = GetChild("Resurrection");
            UIEventListener.Get(goRe).onClick += OnResurrection;
            GameObject back = GetChild("Back");
            UIEventListener.Get(back).onClick += OnBackClick;
        }

        protected override void OnHide()
        {
            // Hiding the panel also hides ShareSocialView, which the share button can open.
            base.OnHide();
            GUIManager.Instance.HideView<ShareSocialView>();
        }

        public void SetInfo(string killerName)
        {
            // An empty killer name selects the "Suicide" text, and any other name is formatted
            // into "KillBySomeOne". The method then reads kSelfSnakeDataLoc, so that data must
            // already be set when it is called.
            if (killerName == string.Empty)
            {
                m_kKillBySomeOneLabel.text = UIHelper.GetLanguageText("Suicide", killerName);
            }
            else
            {
                m_kKillBySomeOneLabel.text = UIHelper.GetLanguageText("KillBySomeOne", killerName);
            }
            length = BattleDataLoc.Instance().kSelfSnakeDataLoc.energy;
            m_kLengthLabel.text = length.ToString() + DataManager.Instance.LanguageContainer.GetText("Meter");
            m_kKill.text = BattleDataLoc.Instance().kSelfSnakeDataLoc.kill.ToString();
        }

        void OnShare(GameObject go)
        {
            Debuger.LogWarning("BattleDataLoc.Instance().battleType : " + BattleDataLoc.Instance().battleTempId);
            // Sharing happens only when battleTempId is 2; any other id makes the button do
            // nothing apart from the log line.
            if (BattleDataLoc.Instance().battleTempId == 2)
            {
                BattlefieldDesc data = DataManager.Instance.BattlefieldDescContainer.GetData(BattleDataLoc.Instance().battleTempId);
                if (data != null)
                {
                    // The battlefield's m_share format string gets the cached length as argument 0
                    // and an empty string as argument 1.
                    string str = string.Format(data.m_share, length, string.Empty);
                    this.ShareContent(str);
                }
            }
        }

        private void ShareContent(string content)
        {
            // Builds five share entries. Moments, Wechat, QQ and QZone each get a web-page entry
            // with the same title, content and ShareLongUrl. The Weibo entry has no title or URL
            // field; its content is the topic text, the message and ShareUrl joined in one string.
            List<ShareContent> _contentList = new List<ShareContent>();

            ShareContent scontent = new ShareContent();
            scontent.m_Platform = ESocialSharePlatform.Moments;
            scontent.m_ShareType = ESocialShareType.WebPage;
            scontent.title = UIHelper.GetLanguageText("ShareTap");
            scontent.content = content;
            scontent.webUrl = GamePlayer.Instance.ShareLongUrl;
            _contentList.Add(scontent);

            scontent = new ShareContent();
            scontent.m_Platform = ESocialSharePlatform.Wechat;
            scontent.m_ShareType = ESocialShareType.WebPage;
            scontent.title = UIHelper.GetLanguageText("ShareTap");
            scontent.content = content;
            scontent.webUrl = GamePlayer.Instance.ShareLongUrl;
            _contentList.Add(scontent);

            scontent = new ShareContent();
            scontent.m_Platform = ESocialSharePlatform.QQ;
            scontent.m_ShareType = ESocialShareType.WebPage;
            scontent.title = UIHelper.GetLanguageText("ShareTap");
            scontent.content = content;
            scontent.webUrl = GamePlayer.Instance.ShareLongUrl;
            _contentList.Add(scontent);

            scontent = new ShareContent();
            scontent.m_Platform = ESocialSharePlatform.QZone;
            scontent.m_ShareType = ESocialShareType.WebPage;
            scontent.title = UIHelper.GetLanguageText("ShareTap");
            scontent.content = content;
            scontent.webUrl = GamePlayer.Instance.ShareLongUrl;
            _contentList.Add(scontent);

            scontent = new ShareContent();
            scontent.m_Platform = ESocialSharePlatform.Weibo;
            scontent.m_ShareType = ESocialShareType.WebPage;
            scontent.content = DataManager.Instance.LanguageContainer.GetText("WeiboHuaTi") + "  " + content + " " + GamePlayer.Instance.ShareUrl;
            _contentList.Add(scontent);

            // The entries are sent as an array to ShareSocialView through the logic event system
            // rather than by calling the view directly.
            LogicEventDispatcher.Instance.SendLogicEventForce<ShareSocialView>(LogicEventType.ShareContent, _contentList.ToArray());
        }

        void OnResurrection(GameObject go)
        {
            // Reviving only sets deadTime to -1 on the self data and hides this panel; this view
            // does not show anything else.
            BattleDataLoc.Instance().kSelfSnakeDataLoc.deadTime = -1;
            this.Hide();
        }

        void OnBackClick(GameObject go)
        {
            // Leaves the battle by switching the game state to GameMenu.
            GameMain.Instance.EnterGameState<GameMenu>();
        }
    }

    /// <summary>
    /// Mini-map size in local UI units. Update maps the snake's world position into a box of this
    /// size centred on the map.
    /// </summary>
    private const float smallMapW = 110f;
    private const float smallMapH = 110f;

    private UISprite m_kBatterySprite;
    private UILabel m_LabBatteryLevel;
    private GameObject m_kPointObj;
    private GameObject m_kDeadObj;
    RankGroup m_kRank;
    UILabel m_kTimeLabel;
    UILabel m_kKillLabel;
    UILabel m_kMessageLabel;
    GameObject m_kLianSha;
    GameObject m_kSelfKillOtherObj;
    UILabel m_kKillSelfName;
    UILabel m_kKillOtherName;
    TweenAlpha m_kMessageTw;
    UISprite m_kArrow;
    GameObject m_kJoystick;
    GameObject m_kJoystickCenter;
    DeadGroup m_kDead;

    /// <summary>
    /// Shared input state. isTouch is set in OnPress; m_kTargetPos is written by OnPress, OnDrag
    /// and ArrowModeUpdate and read by the per-frame updates; lastPressTime holds the time of the
    /// previous press for double-tap detection in mode 3.
    /// </summary>
    bool isTouch;
    Vector2 m_kTargetPos;
    float lastPressTime;

    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }

    protected override void Init()
    {
        NeedUpdate = true;

        GetChild("SmallMap/Net").SetActive(false);
        m_kBatterySprite = this.GetChild<UISprite>("SmallMap/BatteryBk/Battery");
        m_LabBatteryLevel = this.GetChild<UILabel>("SmallMap/BatteryBk/LabBatteryLevel");
        m_kPointObj = GetChild("SmallMap/Map/Point");
        m_kDeadObj = GetChild("SmallMap/Map/Dead");
        GameObject go = GetChild("SmallMap/CloseGame");
        UIEventListener.Get(go).onClick += OnBackClick;

        m_kTimeLabel = this.GetChild<UILabel>("Time/TimeLab");
        m_kKillLabel = this.GetChild<UILabel>("Time/Kill");
        m_kMessageLabel = this.GetChild<UILabel>("Message/Label");
        m_kLianSha = this.GetChild("Message/Label/Sprite");
        m_kSelfKillOtherObj = GetChild("Message/Label/effect_jisha");
        m_kKillSelfName = this.GetChild<UILabel>("Message/Label/effect_jisha/kill_Animation/Red/LabKill");
        m_kKillOtherName = this.GetChild<UILabel>("Message/Label/effect_jisha/kill_Animation/Blue/LabKilled");
        m_kMessageTw = this.GetChild<TweenAlpha>("Message/Label");

        m_kArrow = this.GetChild<UISprite>("Move/Arrow");
        // The arrow starts fully transparent, and ArrowModeUpdate fades it in while a touch is
        // held.
        m_kArrow.alpha = 0;
        m_kJoystick = GetChild("Move/Bk");
        m_kJoystickCenter = GetChild("Move/Bk/Ctrl");

        m_kRank = CreateGroup<RankGroup>(GetChild("Rank/Rank"));
        m_kDead = CreateGroup<DeadGroup>(GetChild("Dead"));

        GameObject speedLeft = GetChild("SpeedUpLeft/Sprite");
        UIEventListener.Get(speedLeft).onPress += OnPressSpeedUp;
        GameObject speedRight = GetChild("SpeedUpRight/Sprite");
        UIEventListener.Get(speedRight).onPress += OnPressSpeedUp;

        // Button position 1 keeps only the right speed button and 2 keeps only the left. Any other
        // value leaves both as they are in the prefab.
        if (PlayerPrefsManager.Instance.GetButtonPosition() == 1)
        {
            speedRight.SetActive(true);
            speedLeft.SetActive(false);
        }
        else if (PlayerPrefsManager.Instance.GetButtonPosition() == 2)
        {
            speedRight.SetActive(false);
            speedLeft.SetActive(true);
        }

        // Mode 3, or a battle without joystick input, hides both speed buttons and overrides the
        // choice above; in mode 3 speed-up comes from a double tap instead.
        if (PlayerPrefsManager.Instance.GetOperate() == 3 ||
            !BattleDataLoc.Instance().isJoystick)
        {
            speedLeft.SetActive(false);
            speedRight.SetActive(false);
        }

        // The joystick background is shown only in mode 2 with joystick input.
        if (PlayerPrefsManager.Instance.GetOperate() == 2 &&
            BattleDataLoc.Instance().isJoystick)
        {
            m_kJoystick.SetActive(true);
        }

        GameObject wheel = GetChild("Move");
        UIEventListener.Get(wheel).onPress += OnPress;
        UIEventListener.Get(wheel).onDrag += OnDrag;

        AddLogicEventListener(LogicEventType.Battle_Kill);
        AddLogicEventListener(LogicEventType.Battle_Killed);
        AddLogicEventListener(LogicEventType.Battle_Rank_Update);
        // Battery level is requested asynchronously and delivered to SetBattary; OnDestroy cancels
        // the request.
        QTGameSdk.GetBatteryLevel(SetBattary);
    }

    protected override void OnShow()
    {
    }

    protected override void OnDestroy()
    {
        QTGameSdk.CancelGetBatteryLevel();
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.Battle_Rank_Update)
        {
            // A null rank array is skipped, so the panel keeps its last contents.
            if (BattleDataLoc.Instance().kRank != null)
            {
                m_kRank.SetInfo(BattleDataLoc.Instance().kRank);
            }
        }
        else if (package.EventType == LogicEventType.Battle_Kill)
        {
            // The message fade restarts from the beginning on every kill, even if the previous
            // fade is still running.
            m_kMessageTw.ResetToBeginning();
            m_kMessageTw.Play(true);
            // On the first kill the count text is emptied and its sprite hidden. From the second
            // kill on, the sprite is shown with the count, so a kill count of 3 displays "3".
            if (BattleDataLoc.Instance().kSelfSnakeDataLoc.kill == 1)
            {
                m_kMessageLabel.text = string.Empty;
                if (m_kLianSha.activeInHierarchy)
                {
                    m_kLianSha.SetActive(false);
                }
            }
            else
            {
                if (!m_kLianSha.activeInHierarchy)
                {
                    m_kLianSha.SetActive(true);
                }
                m_kMessageLabel.text = BattleDataLoc.Instance().kSelfSnakeDataLoc.kill.ToString();
            }
            // The event's first object carries the victim's name.
            string killOther = package.EventObject[0] as string;
            // The effect object is switched off and then on, so it is enabled again even when it
            // is already active, and anything that starts on enable starts over for each kill.
            m_kSelfKillOtherObj.SetActive(false);
            m_kSelfKillOtherObj.SetActive(true);
            m_kKillSelfName.text = BattleDataLoc.Instance().kCurrentSnake.GetName();
            m_kKillOtherName.text = killOther;
            m_kKillLabel.text = UIHelper.GetLanguageText("BattleKillNum", BattleDataLoc.Instance().kSelfSnakeDataLoc.kill);
        }
        else if (package.EventType == LogicEventType.Battle_Killed)
        {
            int kill = BattleDataLoc.Instance().kSelfSnakeDataLoc.kill;
            m_kKillLabel.text = UIHelper.GetLanguageText("BattleKillNum", kill);
            // The killer's name, which may be empty, selects the suicide text in SetInfo. SetInfo
            // runs before Show so the panel opens with the new values.
            string killer = package.EventObject[0] as string;
            m_kDead.SetInfo(killer);
            m_kDead.Show();
            // The death marker is placed where the player's mini-map point was at the moment of
            // death.
            m_kDeadObj.transform.localPosition = m_kPointObj.transform.localPosition;
            m_kDeadObj.SetActive(true);
        }
    }

    void OnPressSpeedUp(GameObject go, bool state)
    {
        // Speed-up is held for as long as the button is pressed and released with it. Nothing
        // happens without joystick input or when there is no current snake.
        if (BattleDataLoc.Instance().isJoystick)
        {
            if (state)
            {
                if (BattleDataLoc.Instance().kCurrentSnake != null)
                {
                    BattleDataLoc.Instance().kCurrentSnake.SetSpeedUp(true);
                }
            }
            else
            {
                if (BattleDataLoc.Instance().kCurrentSnake != null)
                {
                    BattleDataLoc.Instance().kCurrentSnake.SetSpeedUp(false);
                }
            }
        }
    }

    void OnPress(GameObject go, bool state)
    {
        if (BattleDataLoc.Instance().isJoystick)
        {
            // isTouch is recorded before the snake null check, so a release still clears it even
            // when there is no snake.
            isTouch = state;
            if (BattleDataLoc.Instance().kCurrentSnake != null)
            {
                // Mode 1: on press the arrow is placed along the snake's current heading, 60 units
                // times the snake's scale out; a heading of (1,0) at scale 1 gives (60,0). Alpha
                // resets to 0 so ArrowModeUpdate fades it in.
                if (PlayerPrefsManager.Instance.GetOperate() == 1)
                {
                    if (isTouch)
                    {
                        m_kArrow.gameObject.SetActive(true);
                        m_kArrow.alpha = 0;
                        m_kArrow.transform.right = BattleDataLoc.Instance().kCurrentSnake.GetDir();
                        m_kTargetPos = m_kArrow.transform.right * 60f * BattleDataLoc.Instance().kCurrentSnake.GetScale();
                        m_kArrow.transform.localPosition = m_kTargetPos;
                    }
                }
                else if (PlayerPrefsManager.Instance.GetOperate() == 2)
                {
                    if (isTouch)
                    {
                        // Converts the touch into UI units with the screen centre as origin and a
                        // reference width of 1024. On a 2048-wide screen a touch 500 px right of
                        // centre becomes (250,0); after subtracting a joystick at (100,0) it is
                        // (150,0) and is then clamped to radius 60, giving (60,0).
                        m_kTargetPos = (UICamera.currentTouch.pos - NGUITools.screenSize * 0.5f) * 1024f / Screen.width;
                        m_kTargetPos = m_kTargetPos - (Vector2)m_kJoystick.transform.localPosition;
                        m_kTargetPos = m_kTargetPos.normalized * Mathf.Min(60f, m_kTargetPos.magnitude);
                        m_kJoystickCenter.transform.localPosition = m_kTargetPos;
                        BattleDataLoc.Instance().kCurrentSnake.SetTargetDir(m_kTargetPos);
                    }
                    else
                    {
                        // On release the knob snaps back to centre, but SetTargetDir is not
                        // called, so the snake keeps its last direction.
                        m_kJoystickCenter.transform.localPosition = Vector2.zero;
                    }
                }
                else if (PlayerPrefsManager.Instance.GetOperate() == 3)
                {
                    if (isTouch)
                    {
                        // Mode 3 steers toward the touch point measured from the screen centre,
                        // with no joystick offset or clamp.
                        m_kTargetPos = (UICamera.currentTouch.pos - NGUITools.screenSize * 0.5f) * 1024f / Screen.width;
                        Vector2 Target = m_kTargetPos;

                        BattleDataLoc.Instance().kCurrentSnake.SetTargetDir(Target);

                        // Two presses less than 0.35 s apart turn on speed-up, for example presses
                        // at 10.0 s and 10.2 s. lastPressTime is updated on every press, so a
                        // third quick press counts as well.
                        if (Time.time - lastPressTime < 0.35f)
                        {
                            BattleDataLoc.Instance().kCurrentSnake.SetSpeedUp(true);
                        }

                        lastPressTime = Time.time;
                    }
                    else
                    {
                        // Releasing the touch in mode 3 always ends speed-up.
                        BattleDataLoc.Instance().kCurrentSnake.SetSpeedUp(false);
                    }
                }
            }
        }
    }

    void OnDrag(GameObject go, Vector2 delta)
    {
        if (BattleDataLoc.Instance().isJoystick)
        {
            // Mode 1 adds 0.8 of the drag delta to the arrow target, so a delta of (10,0) moves it
            // by (8,0). Mode 2 recomputes the clamped joystick offset as in OnPress, and every
            // other mode, including 3, uses the absolute offset from the screen centre.
            if (PlayerPrefsManager.Instance.GetOperate() == 1)
            {
                m_kTargetPos += delta * 0.8f;
            }
            else if (PlayerPrefsManager.Instance.GetOperate() == 2)
            {
                m_kTargetPos = (UICamera.currentTouch.pos - NGUITools.screenSize * 0.5f) * 1024f / Screen.width;
                m_kTargetPos = m_kTargetPos - (Vector2)m_kJoystick.transform.localPosition;
                m_kTargetPos = m_kTargetPos.normalized * Mathf.Min(60f, m_kTargetPos.magnitude);
            }
            else
            {
                m_kTargetPos = (UICamera.currentTouch.pos - NGUITools.screenSize * 0.5f) * 1024f / Screen.width;
            }

            if (BattleDataLoc.Instance().kCurrentSnake != null)
            {
                BattleDataLoc.Instance().kCurrentSnake.SetTargetDir(m_kTargetPos);
            }
        }
    }

    void OnBackClick(GameObject go)
    {
        GameMain.Instance.EnterGameState<GameMenu>();
    }

    public override void Update()
    {
        // timeLeft is divided by 1000 to turn milliseconds into seconds before formatting.
        m_kTimeLabel.text = CommonHelper.GetTimeFormat(BattleDataLoc.Instance().timeLeft / 1000f);

        if (BattleDataLoc.Instance().kCurrentSnake != null)
        {
            if (!m_kPointObj.activeInHierarchy)
            {
                m_kPointObj.SetActive(true);
            }
            // The position is normalised to 0..1 of the battlefield, shifted to -0.5..0.5 and
            // scaled to the map size. For example, x = 750 on a width of 1000 gives (0.75 - 0.5) *
            // 110 = 27.5.
            float x = (BattleDataLoc.Instance().kCurrentSnake.GetPos().x / BattleDataLoc.Instance().battleWidth - 0.5f) * smallMapW;
            float y = (BattleDataLoc.Instance().kCurrentSnake.GetPos().y / BattleDataLoc.Instance().battleHigth - 0.5f) * smallMapH;
            m_kPointObj.transform.localPosition = new Vector2(x, y);

            if (BattleDataLoc.Instance().isJoystick)
            {
                if (PlayerPrefsManager.Instance.GetOperate() == 1)
                {
                    ArrowModeUpdate();
                }
                else if (PlayerPrefsManager.Instance.GetOperate() == 2)
                {
                    JoystickModeUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Called from Update only after the current snake has been checked for null. While touching,
    /// the arrow fades in. A target within 40 units (sqrMagnitude below 1600) is pushed out to
    /// radius 40 and followed slowly (10% per frame); a farther target is followed at 50% per
    /// frame. The arrow is then turned to point outward from the centre.
    /// </summary>
    void ArrowModeUpdate()
    {
        if (isTouch)
        {
            m_kArrow.gameObject.SetActive(true);
            m_kArrow.alpha = Mathf.Lerp(m_kArrow.alpha, 1, Time.deltaTime * 3);
            if (m_kTargetPos.sqrMagnitude < 1600f)
            {
                Vector2 pos = m_kTargetPos.normalized * 40f;
                m_kArrow.transform.localPosition = Vector2.Lerp(m_kArrow.transform.localPosition, pos, 0.1f);
            }
            else
            {
                Vector2 pos = m_kTargetPos;
                m_kArrow.transform.localPosition = Vector2.Lerp(m_kArrow.transform.localPosition, pos, 0.5f);
            }
            m_kArrow.transform.right = m_kArrow.transform.localPosition;
        }
        else if (m_kArrow.gameObject.activeInHierarchy)
        {
            m_kArrow.alpha = Mathf.Lerp(m_kArrow.alpha, 0, Time.deltaTime * 6);
            m_kTargetPos = m_kArrow.transform.localPosition + m_kArrow.transform.right * 60f;
            if (m_kArrow.transform.localPosition.sqrMagnitude < 1600f)
            {
                Vector2 pos = m_kTargetPos.normalized * 40f;
                m_kArrow.transform.localPosition = Vector2.Lerp(m_kArrow.transform.localPosition, pos, 0.1f);
            }
            else
            {
                Vector2 pos = m_kTargetPos;
                m_kArrow.transform.localPosition = Vector2.Lerp(m_kArrow.transform.localPosition, pos, 0.5f);
            }
            if (m_kArrow.alpha < 0.01f)
            {
                m_kArrow.gameObject.SetActive(false);
            }
        }

        // While the snake is speeding up, the arrow scale eases toward 1.2; otherwise it eases
        // back to 1.
        if (BattleDataLoc.Instance().kCurrentSnake.IsSpeedUp())
        {
            m_kArrow.transform.localScale = Vector3.Lerp(m_kArrow.transform.localScale, Vector3.one * 1.2f, Time.deltaTime * 3);
        }
        else
        {
            m_kArrow.transform.localScale = Vector3.Lerp(m_kArrow.transform.localScale, Vector3.one, Time.deltaTime * 3);
        }
    }

    void JoystickModeUpdate()
    {
        if (isTouch)
        {
            // While touching, the knob moves 30% of the remaining distance toward the target each
            // frame; on release it snaps back to the centre.
            m_kJoystickCenter.transform.localPosition = Vector2.Lerp(m_kJoystickCenter.transform.localPosition, m_kTargetPos, 0.3f);
        }
        else
        {
            m_kJoystickCenter.transform.localPosition = Vector2.zero;
        }
    }

    /// <summary>
    /// Maps a battery percentage to four icons: above 75, 51 to 75, 26 to 50, and 25 or below. For
    /// example, 60 selects icon_DC2 and the label reads "60%".
    /// </summary>
    void SetBattary(int b)
    {
        if (b > 75)
        {
            m_kBatterySprite.spriteName = "icon_DC3";
        }
        else if (b > 50)
        {
            m_kBatterySprite.spriteName = "icon_DC2";
        }
        else if (b > 25)
        {
            m_kBatterySprite.spriteName = "icon_DC1";
        }
        else
        {
            m_kBatterySprite.spriteName = "icon_DC0";
        }

        m_LabBatteryLevel.text = b + "%";
    }
}
