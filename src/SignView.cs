/*
 * Drives a monthly sign-in calendar that can show the month containing the server's current time
 * (SignMonth) or the month before it. Logic events received while the view is shown call
 * InitDaySignData for a given year and month. InitDaySignData fills a pool of day cells cloned
 * from a template, updates the progress bar, refreshes the three cumulative-reward milestones
 * through RefreshTotal and then the month arrows through UpDateDaySign. Figures for the server's
 * current month come from daylist and getList, and figures for any other month come from
 * dayBeforelist and getBeforeList. The Sign and Resign buttons send requests for currentMonth and
 * ResignDay, and RefreshButton sets ResignDay and chooses which button is visible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SignView : IView
{
    private GameObject m_ObjWgt;

    public UIScrollView m_ScrollSign;

    public UIGrid m_GridSign;

    private UIButton m_BtnPreviousMonth;

    private UIButton m_BtnNextMonth;

    public UILabel m_LblDate;

    private UILabel m_LblTotal1;

    private UILabel m_LblTotal2;

    private UILabel m_LblTotal3;

    private GameObject m_ObjTotalGet1;

    private GameObject m_ObjIsGet1;

    private GameObject m_ObjTotalGet2;

    private GameObject m_ObjIsGet2;

    private GameObject m_ObjTotalGet3;

    private GameObject m_ObjIsGet3;

    private UIButton m_BtnSign;

    private UIButton m_BtnResign;

    /// <summary>
    /// Day passed to ReqSign and ReqResign; it is set from the server day on each list update and
    /// by RefreshButton.
    /// </summary>
    public int ResignDay;

    /// <summary>
    /// Year of the server's current time, used to tell whether the view has moved back into the
    /// previous year.
    /// </summary>
    public int ResignYear;

    /// <summary>
    /// Signed-day thresholds of the three milestones, read from GetSignInDescContainer for the
    /// month being shown.
    /// </summary>
    private int total1;

    private int total2;

    private int total3;

    /// <summary>
    /// Month of the server's current time, re-read on every InitDaySignData call.
    /// </summary>
    public int SignMonth;

    private UIGrid m_GridTotal;

    private UISlider m_SldSignSpeed;

    private UILabel m_LblSignSpeed;

    private UILabel m_LblAllSignNum;

    /// <summary>
    /// Month and year being displayed; these defaults are replaced when the first SignList_Update
    /// arrives.
    /// </summary>
    public int currentMonth = 9;
    public int currentYear = 2016;
    public List<SignInDesc> m_SignDescList = new List<SignInDesc>();
    private List<GetSignInDesc> m_GetSignDescList = new List<GetSignInDesc>();
    /// <summary>
    /// Pool of day cells that is reused across months; cells beyond the current month's length are
    /// hidden, not destroyed.
    /// </summary>
    private List<SignInObj> m_SignObjList = new List<SignInObj>();

    public SignView m_Sign;
    private GameObject m_ObjTemplateSign;
    /// <summary>
    /// Lets only the first SignList_Update take currentMonth from the server, so later updates keep
    /// the month chosen by the arrows.
    /// </summary>
    private bool m_IsFirst = true;


    /// <summary>
    /// Looks up every widget by its hierarchy path and wires the buttons, so these paths must match
    /// the prefab.
    /// </summary>
    protected override void Init()
    {
        this.m_StackMode = StackMode.OverMain;
        this.m_Layer = UILayer.Layer1;

        this.m_ObjWgt = this.m_UIGameObj;

        this.m_ScrollSign = UIHelper.GetChild<UIScrollView>(this.m_ObjWgt, "left/Panel");
        this.m_GridSign = UIHelper.GetChild<UIGrid>(this.m_ObjWgt, "left/Panel/grid");

        this.m_BtnPreviousMonth = UIHelper.GetChild<UIButton>(this.m_ObjWgt, "left/date/left");
        EventDelegate.Add(this.m_BtnPreviousMonth.onClick, new EventDelegate.Callback(this.OnClickPreviousMonth));
        this.m_BtnNextMonth = UIHelper.GetChild<UIButton>(this.m_ObjWgt, "left/date/right");
        EventDelegate.Add(this.m_BtnNextMonth.onClick, new EventDelegate.Callback(this.OnClickNextMonth));

        this.m_GridTotal = UIHelper.GetChild<UIGrid>(m_ObjWgt, "grid");

        this.m_LblTotal1 = UIHelper.GetChild<UILabel>(this.m_ObjWgt, "grid/total1/desc");
        this.m_LblTotal2 = UIHelper.GetChild<UILabel>(this.m_ObjWgt, "grid/total2/desc");
        this.m_LblTotal3 = UIHelper.GetChild<UILabel>(this.m_ObjWgt, "grid/total3/desc");

        this.m_ObjTotalGet1 = UIHelper.GetChild(this.m_ObjWgt, "grid/total1/receive");
        this.m_ObjIsGet1 = UIHelper.GetChild(this.m_ObjWgt, "grid/total1/isReceive");

        this.m_ObjTotalGet2 = UIHelper.GetChild(this.m_ObjWgt, "grid/total2/receive");
        this.m_ObjIsGet2 = UIHelper.GetChild(this.m_ObjWgt, "grid/total2/isReceive");

        this.m_ObjTotalGet3 = UIHelper.GetChild(this.m_ObjWgt, "grid/total3/receive");
        this.m_ObjIsGet3 = UIHelper.GetChild(this.m_ObjWgt, "grid/total3/isReceive");

        this.m_LblDate = UIHelper.GetChild<UILabel>(this.m_ObjWgt, "left/date");
        this.m_BtnSign = UIHelper.GetChild<UIButton>(this.m_ObjWgt, "sign");
        EventDelegate.Add(this.m_BtnSign.onClick, new EventDelegate.Callback(this.OnClickSign));
        this.m_BtnResign = UIHelper.GetChild<UIButton>(this.m_ObjWgt, "resign");
        EventDelegate.Add(this.m_BtnResign.onClick, new EventDelegate.Callback(this.OnClickResign));

        // All three milestone objects share one handler, which uses their GameObject names to tell
        // them apart.
        GameObject total01 = UIHelper.GetChild(this.m_ObjWgt, "grid/total1");
        UIEventListener.Get(total01).onClick += OnClickTotalAward;

        GameObject total02 = UIHelper.GetChild(this.m_ObjWgt, "grid/total2");
        UIEventListener.Get(total02).onClick += OnClickTotalAward;

        GameObject total03 = UIHelper.GetChild(this.m_ObjWgt, "grid/total3");
        UIEventListener.Get(total03).onClick += OnClickTotalAward;

        // Template that CloneGroup copies for each day cell.
        this.m_ObjTemplateSign = this.GetChild("left/Panel/grid/template");

        GameObject obj = this.GetChild("close");
        UIEventListener.Get(obj).onClick += CloseCiew;

        //签到进度条
        m_SldSignSpeed = this.GetChild<UISlider>("left/date/speed");
        m_LblSignSpeed = this.GetChild<UILabel>("left/date/speed/Label");

        //已签到多少天
        m_LblAllSignNum = this.GetChild<UILabel>("left/date/sign/Label");

    }

    /// <summary>
    /// With SignMonth 5, viewing month 5 enables only the previous arrow (5 &gt; 4, and 5 &lt; 5 is
    /// false), and viewing month 4 enables only the next arrow, so navigation stays within those
    /// two months.
    /// </summary>
    public void UpDateDaySign()
    {
        // Viewing December of the previous year while the server is in January: only forward
        // navigation is possible.
        if (this.currentYear < ResignYear)
        {
            this.m_BtnPreviousMonth.isEnabled = false;
            this.m_BtnNextMonth.isEnabled = true;
        }
        else
        {
            this.m_BtnPreviousMonth.isEnabled = (this.currentMonth > SignMonth - 1) ? true : false;
            this.m_BtnNextMonth.isEnabled = (this.currentMonth < SignMonth) ? true : false;
        }

    }

    /// <summary>
    /// Escape closes the view and reports it as hidden.
    /// </summary>
    public override EscapeState OnEscape()
    {
        this.Hide();
        return EscapeState.Hide;
    }

    /// <summary>
    /// Events are subscribed only while the view is visible, so a hidden view ignores sign-in
    /// updates.
    /// </summary>
    protected override void OnShow()
    {

        this.AddLogicEventListener(LogicEventType.SignList_Update);
        this.AddLogicEventListener(LogicEventType.Sign_Success);
        this.AddLogicEventListener(LogicEventType.PreviousSign_Success);
        this.AddLogicEventListener(LogicEventType.PreviousSign_Update);
    }

    protected override void OnHide()
    {
        this.RemoveLogicEventListener(LogicEventType.SignList_Update);
        this.RemoveLogicEventListener(LogicEventType.Sign_Success);
        this.RemoveLogicEventListener(LogicEventType.PreviousSign_Success);
        this.RemoveLogicEventListener(LogicEventType.PreviousSign_Update);
    }

    /// <summary>
    /// Every branch ends in InitDaySignData; the branches differ in how the year and month are
    /// chosen.
    /// </summary>
    public override void OnReceiveLogicEvent(EventPackage package)
    {

        if (package.EventType == LogicEventType.SignList_Update)
        {
            // The first load jumps to the server month; after that, OnClickNextMonth has already
            // set currentMonth before it sends this event.
            if (m_IsFirst)
            {
                currentMonth = int.Parse(CommonHelper.GetMonth(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
                m_IsFirst = false;
            }
            // ResignYear is reset to the server year, which also brings the display back from the
            // previous year.
            ResignDay = int.Parse(CommonHelper.GetDay(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
            currentYear = int.Parse(CommonHelper.GetYear(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
            ResignYear = this.currentYear;
            this.InitDaySignData(currentYear, currentMonth);
        }
        else if (package.EventType == LogicEventType.Sign_Success)
        {

            InitDaySignData(currentYear, currentMonth);

            // Type 3 hides both buttons after a successful sign-in.
            this.RefreshButton(ResignDay, 3);
        }
        else if (package.EventType == LogicEventType.PreviousSign_Success)
        {

            // The month travels as the first event argument, as sent by the dispatcher calls in
            // this class.
            int month = (int)package.EventObject[0];

            // A success for December is shown as the year before currentYear.
            if (month == 12)
            {
                this.currentYear = this.currentYear - 1;
            }
            this.InitDaySignData(this.currentYear, month);

        }
        else if (package.EventType == LogicEventType.PreviousSign_Update)
        {
            // OnClickPreviousMonth has already set currentYear, so only the month is taken from
            // the event.
            int month = (int)package.EventObject[0];

            this.InitDaySignData(this.currentYear, month);

        }
    }


    /// <summary>
    /// Rebuilds the whole calendar for one month: the label, progress, day cells, milestones and
    /// arrow states, in that order.
    /// </summary>
    private void InitDaySignData(int year, int month)
    {
        // The server month decides which of the signed-day lists the progress and milestones read
        // from.
        this.SignMonth = int.Parse(CommonHelper.GetMonth(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
        if (SignMonth == 1)
        {
            if (month == 12)
            {
                m_LblDate.text = month.ToString();
                this.m_SignDescList = DataManager.Instance.SignInDescContainer.GetListByMonth(month);
            }
            else
            {
                m_LblDate.text = month.ToString(); this.m_SignDescList = DataManager.Instance.SignInDescContainer.GetListByMonth(month);
            }
        }
        else
        {
            m_LblDate.text = month.ToString();
            this.m_SignDescList = DataManager.Instance.SignInDescContainer.GetListByMonth(month);
        }
        // Example: 10 entries in daylist for a 30-day description list give a slider value of
        // 0.333 and the text "10/30".
        if (SignMonth == month)
        {
            m_LblAllSignNum.text = UIHelper.GetLanguageText("SignNum", GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count);
            m_SldSignSpeed.value = (float)GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count / (float)m_SignDescList.Count;
            m_LblSignSpeed.text = string.Format("{0}/{1}", GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count, m_SignDescList.Count);
        }
        else
        {
            m_LblAllSignNum.text = UIHelper.GetLanguageText("SignNum", GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count);
            m_SldSignSpeed.value = (float)GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count / (float)m_SignDescList.Count;
            m_LblSignSpeed.text = string.Format("{0}/{1}", GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count, m_SignDescList.Count);
        }

        // Day cells are cloned on demand, so the pool grows to the longest month shown and never
        // shrinks.
        for (int i = 0; i < m_SignDescList.Count; i++)
        {

            SignInDesc signDesc = this.m_SignDescList[i];
            // A new cell is cloned only when index i has no pooled cell yet.
            if (this.m_SignObjList.Count <= i)
            {
                SignInObj signObj = this.CloneGroup<SignInObj>(this, this.m_ObjTemplateSign);
                this.m_SignObjList.Add(signObj);
            }
            this.m_SignObjList[i].UpdateSign(signDesc, year, month);
        }

        // Walks down from the pool size; with 31 pooled cells and 30 days, only index 30 is
        // hidden.
        for (int j = this.m_SignObjList.Count; j > this.m_SignDescList.Count; j--)
        {

            this.m_SignObjList[j - 1].HideData();
        }

        // Milestones and arrows are refreshed after the cells; the grid is repositioned and the
        // scroll reset last so the layout follows the new cell set.
        this.RefreshTotal(month);

        this.UpDateDaySign();
        this.m_GridSign.Reposition();
        this.m_ScrollSign.ResetPosition();

    }

    /// <summary>
    /// Reads the first three milestone entries for the month, so GetSignInDescContainer must return
    /// at least three for it.
    /// </summary>
    public void RefreshTotal(int month)
    {
        // Kept in a field so OnClickTotalAward can later read the award strings of these same
        // entries.
        this.m_GetSignDescList = DataManager.Instance.GetSignInDescContainer.GetListByMonth(month);
        total1 = m_GetSignDescList[0].m_needDay;
        total2 = m_GetSignDescList[1].m_needDay;
        total3 = m_GetSignDescList[2].m_needDay;
        m_LblTotal1.text = UIHelper.GetLanguageText("SignNum", total1);
        m_LblTotal2.text = UIHelper.GetLanguageText("SignNum", total2);
        m_LblTotal3.text = UIHelper.GetLanguageText("SignNum", total3);

        List<int> getList = new List<int>();
        // The claimed lists hold threshold values, which is why they are tested with
        // Contains(total).
        if (month == SignMonth)
        {
            getList = GamePlayer.Instance.GetActivityManager().m_SignData.getList;
            // A claimed milestone shows the isReceive marker; otherwise the receive marker is
            // shown.
            if (getList.Contains(total1))
            {
                m_ObjIsGet1.SetActive(true);
                m_ObjTotalGet1.SetActive(false);

            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count >= total1)
                {
                    m_ObjIsGet1.SetActive(false);
                    m_ObjTotalGet1.SetActive(true);
                }
                else
                {
                    m_ObjIsGet1.SetActive(false);
                    m_ObjTotalGet1.SetActive(true);
                }
            }

            if (getList.Contains(total2))
            {
                m_ObjIsGet2.SetActive(true);
                m_ObjTotalGet2.SetActive(false);

            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count >= total2)
                {
                    m_ObjIsGet2.SetActive(false);
                    m_ObjTotalGet2.SetActive(true);
                }
                else
                {
                    m_ObjIsGet2.SetActive(false);
                    m_ObjTotalGet2.SetActive(true);
                }
            }

            if (getList.Contains(total3))
            {
                m_ObjIsGet3.SetActive(true);
                m_ObjTotalGet3.SetActive(false);

            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count >= total3)
                {
                    m_ObjIsGet3.SetActive(false);
                    m_ObjTotalGet3.SetActive(true);
                }
                else
                {
                    m_ObjIsGet3.SetActive(false);
                    m_ObjTotalGet3.SetActive(true);
                }
            }
        }
        else
        {
            // Months other than the server month use the previous-month lists.
            getList = GamePlayer.Instance.GetActivityManager().m_SignData.getBeforeList;
            if (getList.Contains(total1))
            {
                m_ObjIsGet1.SetActive(true);
                m_ObjTotalGet1.SetActive(false);

            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count >= total1)
                {
                    m_ObjIsGet1.SetActive(false);
                    m_ObjTotalGet1.SetActive(true);
                }
                else
                {
                    m_ObjIsGet1.SetActive(false);
                    m_ObjTotalGet1.SetActive(true);
                }
            }

            if (getList.Contains(total2))
            {
                m_ObjIsGet2.SetActive(true);
                m_ObjTotalGet2.SetActive(false);

            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count >= total2)
                {
                    m_ObjIsGet2.SetActive(false);
                    m_ObjTotalGet2.SetActive(true);
                }
                else
                {
                    m_ObjIsGet2.SetActive(false);
                    m_ObjTotalGet2.SetActive(true);
                }
            }

            if (getList.Contains(total3))
            {
                m_ObjIsGet3.SetActive(true);
                m_ObjTotalGet3.SetActive(false);

            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count >= total3)
                {
                    m_ObjIsGet3.SetActive(false);
                    m_ObjTotalGet3.SetActive(true);
                }
                else
                {
                    m_ObjIsGet3.SetActive(false);
                    m_ObjTotalGet3.SetActive(true);
                }
            }
        }


        // Re-lays out the milestone grid after the markers have been toggled.
        m_GridTotal.Reposition();
    }

    /// <summary>
    /// Opens the prize popup for the clicked milestone, passing whether enough days have been
    /// signed to claim it.
    /// </summary>
    void OnClickTotalAward(GameObject obj)
    {
        if (obj.name == "total1")
        {
            // isOK is true once the signed-day count reaches the threshold; the list is chosen by
            // currentMonth against SignMonth.
            bool isOK = false;
            if (currentMonth == SignMonth)
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count >= total1)
                {
                    isOK = true;
                }
            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count >= total1)
                {
                    isOK = true;
                }
            }
            // Index 0 pairs with total1, as set in RefreshTotal.
            string[] awards = m_GetSignDescList[0].m_award;
            PopUIManager.Instance.PopPrizeShowByAwardStrArray(awards, UIHelper.GetLanguageText("SignBox", currentMonth, m_GetSignDescList[0].m_needDay), isOK, total1, currentMonth);
        }
        else if (obj.name == "total2")
        {

            bool isOK = false;
            // Index 1 pairs with total2.
            string[] awards = m_GetSignDescList[1].m_award;
            if (currentMonth == SignMonth)
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count >= total2)
                {
                    isOK = true;
                }
            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count >= total2)
                {
                    isOK = true;
                }
            }
            PopUIManager.Instance.PopPrizeShowByAwardStrArray(awards, UIHelper.GetLanguageText("SignBox", currentMonth, m_GetSignDescList[1].m_needDay), isOK, total2, currentMonth);
        }
        else if (obj.name == "total3")
        {

            bool isOK = false;
            // Index 2 pairs with total3.
            string[] awards = m_GetSignDescList[2].m_award;
            if (currentMonth == SignMonth)
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.daylist.Count >= total3)
                {
                    isOK = true;
                }
            }
            else
            {
                if (GamePlayer.Instance.GetActivityManager().m_SignData.dayBeforelist.Count >= total3)
                {
                    isOK = true;
                }
            }
            PopUIManager.Instance.PopPrizeShowByAwardStrArray(awards, UIHelper.GetLanguageText("SignBox", currentMonth, m_GetSignDescList[2].m_needDay), isOK, total3, currentMonth);
        }
    }

    /// <summary>
    /// type 1 shows Sign, type 2 shows Resign, and types 3 and 4 hide both; any other value leaves
    /// the buttons unchanged.
    /// </summary>
    public void RefreshButton(int day, int type)
    {
        // Stored first, so a following Sign or Resign click targets this day.
        ResignDay = day;
        if (type == 2)
        {
            this.m_BtnSign.gameObject.SetActive(false);
            this.m_BtnResign.gameObject.SetActive(true);
        }
        else if (type == 1)
        {
            this.m_BtnSign.gameObject.SetActive(true);
            this.m_BtnResign.gameObject.SetActive(false);
        }
        else if (type == 3)
        {
            this.m_BtnSign.gameObject.SetActive(false);
            this.m_BtnResign.gameObject.SetActive(false);
        }
        else if (type == 4)
        {
            this.m_BtnSign.gameObject.SetActive(false);
            this.m_BtnResign.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// The target month is worked out from SignMonth, not currentMonth, so this arrow always goes
    /// to the month before the server month.
    /// </summary>
    private void OnClickPreviousMonth()
    {
        AudioManager.Instance.Play2DSound("page");
        // January steps back to December of the previous year, and UpDateDaySign then disables
        // this arrow because currentYear is below ResignYear.
        if (SignMonth == 1)
        {
            this.currentYear = this.currentYear - 1;
            this.currentMonth = 12;
        }
        else
        {
            this.currentMonth = SignMonth - 1;
        }
        // Both action buttons stay hidden until RefreshButton shows one again.
        this.m_BtnSign.gameObject.SetActive(false);
        this.m_BtnResign.gameObject.SetActive(false);
        // The month is sent as the event argument read in the PreviousSign_Update branch.
        LogicEventDispatcher.Instance.SendLogicEventForce<SignView>(LogicEventType.PreviousSign_Update, this.currentMonth);
    }

    /// <summary>
    /// Moves forward only from December of the previous year or from the month before SignMonth;
    /// any other month sends no event.
    /// </summary>
    private void OnClickNextMonth()
    {
        AudioManager.Instance.Play2DSound("page");
        // Leaving December of the previous year goes to January of ResignYear.
        if (currentYear < ResignYear && currentMonth == 12)
        {
            this.currentMonth = 1;
            this.currentYear = ResignYear;
            // SignList_Update keeps currentMonth because m_IsFirst is already false.
            LogicEventDispatcher.Instance.SendLogicEventForce<SignView>(LogicEventType.SignList_Update, this.currentMonth);
        }
        else if (currentMonth == SignMonth - 1)
        {
            // Stepping from SignMonth - 1 gives SignMonth, back in the server year.
            this.currentYear = ResignYear;
            this.currentMonth = this.currentMonth + 1;
            LogicEventDispatcher.Instance.SendLogicEventForce<SignView>(LogicEventType.SignList_Update, this.currentMonth);
        }

        // The buttons are hidden even when no month change happens.
        this.m_BtnSign.gameObject.SetActive(false);
        this.m_BtnResign.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sends a sign-in request for the day set most recently by RefreshButton or by a list update.
    /// </summary>
    private void OnClickSign()
    {
        AudioManager.Instance.Play2DSound("click"); NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSign(this.currentMonth, ResignDay);
    }


    /// <summary>
    /// A retroactive sign-in needs a confirmation dialog first; SureResign runs on confirm.
    /// </summary>
    private void OnClickResign()
    {
        AudioManager.Instance.Play2DSound("click");
        PopUIManager.Instance.ShowDialog(UIHelper.GetLanguageText("Retroactive"), SureResign, null);

    }

    /// <summary>
    /// Sends the request only if Gold covers the resign cost; otherwise it offers a dialog that
    /// opens ShareView.
    /// </summary>
    private void SureResign(params object[] args)
    {
        if (GamePlayer.Instance.Gold >= DataManager.Instance.GlobalDescContainer.GetResignGemNum())
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqResign(currentMonth, ResignDay);
        }
        else
        {
            PopUIManager.Instance.ShowDialog("GetFreeGem", OnShOwShareView, null);

        }
    }

    /// <summary>
    /// Callback of the dialog shown when gold is short.
    /// </summary>
    void OnShOwShareView(params object[] args)
    {
        GUIManager.Instance.ShowView<ShareView>();
    }


    /// <summary>
    /// Handler for the close object; it hides the view as escape does.
    /// </summary>
    void CloseCiew(GameObject obj)
    {
        this.Hide();
    }
}
