/*
 * Runs a leaderboard window with nine board tabs, a date or tier dropdown and a province dropdown,
 * and draws the returned entries as recycled rows in a scrolling list. A tab toggle switches on,
 * maps its GameObject name ("1" to "9") to a RankType, resets both dropdowns and asks the rank
 * manager for that board with date 0 and area 0. Picking a dropdown entry stores its index in the
 * static DateId or AreaId and asks again with all three values. When a Rank_Updata event arrives,
 * SetTotalData sizes the UIWrapContent and InitComponent builds or trims up to seven rows. After
 * that, RefreshRank rebinds rows as they scroll. Tabs whose number has no key in the billboard
 * config are hidden.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Nested DateSelect, AreaSelect, RankSelectDate, RankSelectGroup and RankPlayerGroup classes own
/// the dropdowns and rows and call back into this view through m_Parent or their owner container.
/// </summary>
public class RankView : IView
{
    /// <summary>
    /// Each tab toggle's GameObject name, "1" to "9", is the string that OnClickToggle and
    /// RankSelectTab branch on. Toggles 1 to 5 sit under "grid" and 6 to 9 under "gridRight".
    /// </summary>
    UIToggle m_ToggleRank;

    UIToggle m_ToggleDan;

    UIToggle m_ToggleChampion;

    UIToggle m_ToggleLength;

    UIToggle m_ToggleKill;

    UIToggle m_ToggleCharm;

    UIToggle m_ToggleTyrant;

    UIToggle m_ToggleSkin;

    UIToggle m_ToggleFans;

    /// <summary>
    /// Both grids are repositioned after ShowRankTab hides tabs, so the remaining toggles close up
    /// the gaps.
    /// </summary>
    UIGrid m_GridLeftTab;

    UIGrid m_GridRightTab;

    DateSelect m_DateSelect;
    GameObject m_ObjDate;
    AreaSelect m_AreaSelect;

    GameObject m_ObjArea;

    /// <summary>
    /// ShowRankTab replaces this dictionary with the billboard config, and only its keys are read,
    /// each tested against a tab number from 1 to 9.
    /// </summary>
    private Dictionary<int, BillboardDesc> m_RankTab = new Dictionary<int, BillboardDesc>();
    /// <summary>
    /// The order of adds in Init is significant: entry i is shown only when the config holds key i
    /// + 1.
    /// </summary>
    private List<GameObject> m_ObjRankTab = new List<GameObject>();

    private UIToggle m_RankToggle;
    /// <summary>
    /// Stays at the enum's default value until the first tab switches on. InitDateSelect treats
    /// that default the same as RankType.Rank. The dropdowns send this value cast to int as the
    /// board id, while tab clicks send the literal numbers 1 to 9. The two requests therefore name
    /// the same board only when each RankType's numeric value equals its tab number.
    /// </summary>
    private RankType m_SelectRank;
    /// <summary>
    /// The row prefab that GetRefreshObj clones whenever it needs a slot the grid does not yet
    /// have.
    /// </summary>
    GameObject template;
    GameObject m_ObjNext;

    /// <summary>
    /// Links each row GameObject to the group that fills it. RefreshRank leaves any row missing
    /// from this map untouched, GetRefreshObj expects every existing child to be in it, and
    /// RemoveChild drops the entry when it destroys the row.
    /// </summary>
    private Dictionary<GameObject, RankPlayerGroup> ObjDic = new Dictionary<GameObject, RankPlayerGroup>();
    UILabel m_LblInfo;

    /// <summary>
    /// Recycles a fixed set of row objects. Its index range is set from the list length in
    /// SetTotalData.
    /// </summary>
    UIWrapContent m_RankGroup;
    UIScrollView m_ScrollGroup;

    /// <summary>
    /// Shows the local player's 1-based place, or the "NotRanked" text when the player's Cid is not
    /// in the list.
    /// </summary>
    UILabel m_PlayerRank;
    /// <summary>
    /// InitComponent fills slots 0 to 6 when there are enough entries and removes the unused ones.
    /// </summary>
    int m_MaxShowCount = 7;

    /// <summary>
    /// These are static, so a chosen date and area survive hiding and reshowing the view and are
    /// shared by every instance. OnShow restores them, and RankSelectTab sets them back to 0.
    /// </summary>
    static int DateId = 0;
    static int AreaId = 0;

    /// <summary>
    /// Keeps the page sound from playing the first time a toggle switches on, so only later tab
    /// changes play it.
    /// </summary>
    bool m_IsFirst = true;

    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;
        m_Layer = UILayer.Layer1;

        m_ObjDate = GetChild("bottom/top/Title/selectDate");
        m_DateSelect = new DateSelect(m_ObjDate, this);
        m_ObjArea = GetChild("bottom/top/Title/selectArea");
        // AreaSelect receives this view as its owner container through InitGroup, and its Init
        // casts that back to RankView. DateSelect instead gets the parent through its constructor.
        m_AreaSelect = new AreaSelect();
        m_AreaSelect.InitGroup(this, m_ObjArea);
        GameObject objClose = GetChild("BtnClose");
        UIEventListener.Get(objClose).onClick += CloseView;

        // maxIndex 0 here, together with the negative minIndex set in SetTotalData, makes the wrap
        // content's realIndex run from 0 downward. RefreshRank negates it to get a list position.
        m_RankGroup = GetChild<UIWrapContent>("bottom/group/UIScrollView/UIGrid");
        m_RankGroup.maxIndex = 0;
        m_RankGroup.onInitializeItem = RefreshRank;
        template = GetChild("bottom/group/UIScrollView/player");
        m_ScrollGroup = GetChild<UIScrollView>("bottom/group/UIScrollView");
        m_PlayerRank = GetChild<UILabel>("bottom/group/self/Label");
        m_LblInfo = GetChild<UILabel>("bottom/group/Sprite/grade");

        // onChange fires when a toggle turns off as well as on. The shared handler ignores the off
        // case.
        m_ToggleRank = GetChild<UIToggle>("bottom/rankGroup/grid/1");
        EventDelegate.Add(m_ToggleRank.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleRank.gameObject);

        m_ToggleDan = GetChild<UIToggle>("bottom/rankGroup/grid/2");
        EventDelegate.Add(m_ToggleDan.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleDan.gameObject);

        m_ToggleChampion = GetChild<UIToggle>("bottom/rankGroup/grid/3");
        EventDelegate.Add(m_ToggleChampion.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleChampion.gameObject);

        m_ToggleLength = GetChild<UIToggle>("bottom/rankGroup/grid/4");
        EventDelegate.Add(m_ToggleLength.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleLength.gameObject);

        m_ToggleKill = GetChild<UIToggle>("bottom/rankGroup/grid/5");
        EventDelegate.Add(m_ToggleKill.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleKill.gameObject);

        m_ToggleCharm = GetChild<UIToggle>("bottom/rankGroup/gridRight/6");
        EventDelegate.Add(m_ToggleCharm.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleCharm.gameObject);

        m_ToggleTyrant = GetChild<UIToggle>("bottom/rankGroup/gridRight/7");
        EventDelegate.Add(m_ToggleTyrant.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleTyrant.gameObject);

        m_ToggleSkin = GetChild<UIToggle>("bottom/rankGroup/gridRight/8");
        EventDelegate.Add(m_ToggleSkin.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleSkin.gameObject);


        m_ToggleFans = GetChild<UIToggle>("bottom/rankGroup/gridRight/9");
        EventDelegate.Add(m_ToggleFans.onChange, OnClickToggle);
        m_ObjRankTab.Add(m_ToggleFans.gameObject);

        m_GridLeftTab = GetChild<UIGrid>("bottom/rankGroup/grid");
        m_GridRightTab = GetChild<UIGrid>("bottom/rankGroup/gridRight");
    }

    /// <summary>
    /// Escape only hides the view and reports EscapeState.Hide.
    /// </summary>
    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    /// <summary>
    /// OnShow sends no request of its own. It listens for updates until OnHide, puts the dropdown
    /// labels back to the stored DateId and AreaId, and then sets which tabs are visible.
    /// </summary>
    protected override void OnShow()
    {
        AddLogicEventListener(LogicEventType.Rank_Updata);
        m_DateSelect.ChangeTargetPlayer(DateId);
        m_AreaSelect.ChangeTargetPlayer(AreaId);
        ShowRankTab();
    }

    /// <summary>
    /// Shows or hides each tab according to the billboard config and then lays out both tab grids
    /// again.
    /// </summary>
    private void ShowRankTab()
    {
        m_RankTab = DataManager.Instance.BillboardDescContainer.Billboard;
        List<string> names = new List<string>();
        for (int i = 0; i < m_ObjRankTab.Count; ++i)
        {
            names.Add(m_ObjRankTab[i].name);
        }
        // For example, if the config has no key 6, entry 5 (the Charm toggle) is hidden and the
        // right grid closes up around it.
        for (int i = 0; i < names.Count; ++i)
        {
            if (m_RankTab.ContainsKey(i + 1))
                m_ObjRankTab[i].SetActive(true);
            else
                m_ObjRankTab[i].SetActive(false);
        }

        m_GridLeftTab.Reposition();
        m_GridRightTab.Reposition();
    }

    /// <summary>
    /// Prepares the list each time new data arrives, then hands off to InitComponent.
    /// </summary>
    private void SetTotalData()
    {
        // Places the existing rows at y = 0, -1, -2 and so on in child order. Their positions then
        // match their child indices before SortBasedOnScrollMovement orders rows by position.
        int count = m_RankGroup.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            m_RankGroup.transform.GetChild(i).transform.localPosition = i * -Vector3.up;
        }

        // With 20 entries, minIndex is -19, so realIndex spans 0 to -19 and covers 20 rows. With
        // no entries, minIndex is 1, which is above maxIndex 0.
        m_RankGroup.minIndex = -GamePlayer.Instance.GetRankManager().RankList.Count + 1;
        InitComponent();
    }

    /// <summary>
    /// Sets the header of the value column for the selected board. A value with no branch, such as
    /// the unset default, leaves the previous text in place.
    /// </summary>
    private void SelectLabel()
    {
        if (m_SelectRank == RankType.Dan)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabTotal");
        }
        else if (m_SelectRank == RankType.Kill)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabKillNum");
        }
        else if (m_SelectRank == RankType.Length)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabLength");
        }
        else if (m_SelectRank == RankType.Rank)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabGrade");
        }
        else if (m_SelectRank == RankType.Champion)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabAceNum");
        }
        else if (m_SelectRank == RankType.Charm)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabCharm");
        }
        else if (m_SelectRank == RankType.Tyrant)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabTyrant");
        }
        else if (m_SelectRank == RankType.Skin)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabSkin");
        }
        else if (m_SelectRank == RankType.Fans)
        {
            m_LblInfo.text = UIHelper.GetLanguageText("RankTabFans");
        }
    }

    /// <summary>
    /// Fills the player's own rank label and makes sure exactly the needed row slots, up to
    /// m_MaxShowCount, exist. Data binding is then left to the wrap content.
    /// </summary>
    void InitComponent()
    {
        Rank myRank;
        // Rows follow the enumeration order of the rank dictionary's Values, and RefreshRank and
        // GetRefreshObj build the same kind of list.
        List<Rank> listRank = new List<Rank>(GamePlayer.Instance.GetRankManager().RankList.Values);
        if (GamePlayer.Instance.GetRankManager().RankList.TryGetValue(GamePlayer.Instance.Cid, out myRank))
        {
            // PlayerRank is zero-based, so a PlayerRank of 0 shows as "1".
            m_PlayerRank.text = (myRank.PlayerRank + 1).ToString();
        }
        else
        {
            //未上榜
            m_PlayerRank.text = UIHelper.GetLanguageText("NotRanked");
        }
        // Collects the slot indices that have no entry. With 3 entries it holds 3, 4, 5 and 6,
        // while slots 0 to 2 are created or reused.
        List<int> numm = new List<int>();
        for (int j = 0; j < m_MaxShowCount; j++)
        {
            if (j < listRank.Count)
            {
                GetRefreshObj(m_RankGroup, j);
            }
            else
            {
                numm.Add(j);
            }
        }
        // The scroll is reset before sorting so the wrap content re-lays the rows from the top and
        // rebinds them through RefreshRank.
        m_ScrollGroup.ResetPosition();
        m_RankGroup.SortBasedOnScrollMovement();
        if (numm.Count > 0)
        {
            if (listRank.Count > 0)
            {
                // Walking numm from its end means a removal never shifts the child index of a slot
                // still waiting to be removed. Rows are only destroyed when the list has at least
                // one entry, and only slots that already have a child row are removed.
                for (int j = numm.Count - 1; j >= 0; j--)
                {
                    if (numm[j] < m_RankGroup.transform.childCount)
                        RemoveChild(numm[j]);

                }
            }
            numm.Clear();
        }
    }

    private void SetRefresh(int num)
    {
        if (num <= 5)
        {
            m_ScrollGroup.gameObject.GetComponent<UIScrollView>().disableDragIfFits = false;
            m_ScrollGroup.ResetPosition();
        }
    }

    /// <summary>
    /// The wrap content calls this for a row that needs new data. Because realIndex is 0 or
    /// negative, -realIndex is the list position. For example, realIndex -4 with only 3 entries
    /// gives a position past the end, so the row is hidden.
    /// </summary>
    void RefreshRank(GameObject obj, int index, int realIndex)
    {
        List<Rank> listRank = new List<Rank>(GamePlayer.Instance.GetRankManager().RankList.Values);
        if (ObjDic.ContainsKey(obj))
        {
            RankPlayerGroup group = ObjDic[obj];
            if (-realIndex >= GamePlayer.Instance.GetRankManager().RankList.Count)
            {
                group.UpDataRank2(null, -realIndex);
            }
            else
            {
                group.UpDataRank2(listRank[-realIndex], -realIndex);
            }
        }
    }

    /// <summary>
    /// Uses GetRefreshObj to find the group for child slot num, destroys that row's GameObject and
    /// removes its entry from ObjDic.
    /// </summary>
    private void RemoveChild(int num)
    {
        RankPlayerGroup group = null;
        group = GetRefreshObj(m_RankGroup, num);
        NGUITools.Destroy(group.m_Obj);
        if (group != null)
            ObjDic.Remove(group.m_Obj);
    }

    /// <summary>
    /// Returns the group for child slot i, either reusing an existing child or creating one from
    /// the template.
    /// </summary>
    private RankPlayerGroup GetRefreshObj(UIWrapContent uiwp, int i)
    {
        RankPlayerGroup group;
        List<Rank> listRank = new List<Rank>(GamePlayer.Instance.GetRankManager().RankList.Values);
        // A reused child is renamed to its slot index and activated, but it is not given data
        // here. RefreshRank supplies data after the sort in InitComponent.
        if (uiwp.transform.childCount > i)
        {
            GameObject obj = uiwp.transform.GetChild(i).gameObject;
            obj.name = i.ToString();
            obj.SetActive(true);
            group = ObjDic[obj];
        }
        else
        {
            // UpdateRank reparents the clone under the grid, where it becomes the last child.
            // Fetching child i afterwards finds the clone only when the grid had exactly i
            // children beforehand. InitComponent's ascending loop guarantees this.
            group = CloneGroup<RankPlayerGroup>(template);
            if (i <= listRank.Count)
            {
                group.UpdateRank(listRank[i], m_RankGroup.transform);
                group.SetPosition(i, uiwp);
                // The new row is positioned 65 units per slot and registered, so RefreshRank and
                // RemoveChild can find its group later.
                ObjDic.Add(m_RankGroup.gameObject.transform.GetChild(i).gameObject, group);
            }
        }
        return group;
    }

    /// <summary>
    /// Handles every tab toggle. UIToggle.current is the toggle that raised the change.
    /// </summary>
    void OnClickToggle()
    {
        if (!UIToggle.current.value)
            return;

        if (!m_IsFirst)
        {
            AudioManager.Instance.Play2DSound("page");
        }
        m_IsFirst = false;

        string name = UIToggle.current.name;
        if (!UIToggle.current.value)
            return;

        // An unrecognised name leaves m_SelectRank unchanged. The dropdowns are still reset, but
        // RankSelectTab then sends nothing.
        if (name == "1")
        {
            m_SelectRank = RankType.Rank;
        }
        else if (name == "2")
        {
            m_SelectRank = RankType.Dan;
        }
        else if (name == "3")
        {
            m_SelectRank = RankType.Champion;
        }
        else if (name == "4")
        {
            m_SelectRank = RankType.Length;
        }
        else if (name == "5")
        {
            m_SelectRank = RankType.Kill;
        }
        else if (name == "6")
        {
            m_SelectRank = RankType.Charm;
        }
        else if (name == "7")
        {
            m_SelectRank = RankType.Tyrant;
        }
        else if (name == "8")
        {
            m_SelectRank = RankType.Skin;
        }
        else if (name == "9")
        {
            m_SelectRank = RankType.Fans;
        }
        // m_SelectRank must be set before InitDateSelect, because that method picks its entry
        // layout from the selected board. Both dropdowns then show entry 0 to match the date 0 and
        // area 0 request.
        SelectLabel();
        m_DateSelect.InitDateSelect();
        m_DateSelect.ChangeTargetPlayer(0);
        m_AreaSelect.ChangeTargetPlayer(0);
        RankSelectTab(name);
    }

    /// <summary>
    /// Requests the board whose id equals the toggle name, always with date 0 and area 0. The rows
    /// are rebuilt only when a Rank_Updata event reaches OnReceiveLogicEvent.
    /// </summary>
    void RankSelectTab(string name)
    {
        // Clearing the statics here means that reopening the view after a tab change restores the
        // "all" choices.
        AreaId = 0;
        DateId = 0;
        if (name == "1")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(1, 0, 0);

        }
        else if (name == "2")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(2, 0, 0);

        }
        else if (name == "3")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(3, 0, 0);

        }
        else if (name == "4")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(4, 0, 0);

        }
        else if (name == "5")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(5, 0, 0);

        }
        else if (name == "6")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(6, 0, 0);

        }
        else if (name == "7")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(7, 0, 0);

        }
        else if (name == "8")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(8, 0, 0);

        }
        else if (name == "9")
        {
            GamePlayer.Instance.GetRankManager().SendCompleteTab(9, 0, 0);

        }
    }

    /// <summary>
    /// Reacts only to Rank_Updata, the one event registered in OnShow.
    /// </summary>
    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.Rank_Updata)
        {
            SetTotalData();
        }
    }

    /// <summary>
    /// Each dropdown calls the other one's hide method when its button is pressed, so only one list
    /// is open at a time.
    /// </summary>
    private void HideAllDate()
    {
        m_DateSelect.TweenReverse();
    }

    private void HideAllArea()
    {
        m_AreaSelect.TweenReverse();
    }

    /// <summary>
    /// Unregisters the listener added in OnShow, so a hidden view does not rebuild rows.
    /// </summary>
    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.Rank_Updata);
    }

    private void CloseView(GameObject obj)
    {
        Hide();
    }


    #region 指定
    /// <summary>
    /// Dropdown for the second filter. Depending on the board it lists a single "all" entry, an
    /// "all" entry plus one entry per tier, or four time windows. Each entry is a RankSelectDate
    /// cloned from m_ObjDate, and the dropdown's own tween opens and closes the list.
    /// </summary>
    class DateSelect : IGroup
    {
        /// <summary>
        /// Ids of the tiers from the rank config, refreshed each time the Dan layout is built.
        /// </summary>
        List<int> m_DanList = new List<int>();
        /// <summary>
        /// The displayed entries. ChangeTargetPlayer reads this list by position, using the number
        /// stored in an entry's name.
        /// </summary>
        List<RankSelectDate> m_Dan = new List<RankSelectDate>();
        GameObject m_ObjWgt;
        UIButton m_BtnSelect;
        UILabel m_LblPlayerName;

        TweenScale m_TsSelect;
        TweenAlpha m_TaSelect;
        TweenPosition m_TpSelect;

        UISprite m_Select;

        UIButton m_BtnRank;
        UILabel m_LblRank;

        GameObject m_ObjClose;

        RankView m_Parent;

        GameObject m_ObjDate;

        UIGrid m_DateGrid;

        UIScrollView m_ScrollDate;

        /// <summary>
        /// True while the list is open. It decides whether the select button plays the tween
        /// forward or in reverse.
        /// </summary>
        bool m_IsShow = false;

        /// <summary>
        /// Builds the widgets straight away. At this point the parent's m_SelectRank is still its
        /// default, so InitDateSelect creates the single "all" entry that the Dan layout later
        /// reuses as m_Dan[0].
        /// </summary>
        public DateSelect(GameObject obj, RankView parent)
        {
            m_Parent = parent;
            m_ObjWgt = obj;
            WidgetInit();
        }

        void WidgetInit()
        {
            m_BtnSelect = UIHelper.GetChild<UIButton>(m_ObjWgt, "btn_Select");
            EventDelegate.Add(m_BtnSelect.onClick, OnBtnSelectClick);

            m_LblPlayerName = UIHelper.GetChild<UILabel>(m_ObjWgt, "btn_Select/lbl_Select");

            m_TsSelect = UIHelper.GetChild<TweenScale>(m_ObjWgt, "select");
            m_TaSelect = UIHelper.GetChild<TweenAlpha>(m_ObjWgt, "select");
            m_TpSelect = UIHelper.GetChild<TweenPosition>(m_ObjWgt, "select");
            m_Select = UIHelper.GetChild<UISprite>(m_ObjWgt, "select");

            m_ObjClose = UIHelper.GetChild(m_ObjWgt, "close");
            UIEventListener.Get(m_ObjClose).onClick += OnClose;

            m_ObjDate = UIHelper.GetChild(m_ObjWgt, "Sprite/grid/date");
            m_DateGrid = UIHelper.GetChild<UIGrid>(m_ObjWgt, "Sprite/grid");
            m_ScrollDate = m_DateGrid.transform.parent.GetComponent<UIScrollView>();

            InitDateSelect();
        }

        /// <summary>
        /// Rebuilds the entries for the current board and selects entry 0. Entries that already
        /// exist are reused, and entries outside the chosen layout are hidden in the single-entry
        /// and four-entry layouts.
        /// </summary>
        public void InitDateSelect()
        {
            if (m_Parent.m_SelectRank == RankType.Rank || m_Parent.m_SelectRank == 0)
            {
                for (int i = 0; i < 1; i++)
                {
                    if (m_Dan.Count < 1)
                    {
                        RankSelectDate date = CloneGroup<RankSelectDate>(this, m_ObjDate);
                        m_Dan.Add(date);
                    }
                    m_Dan[i].UpdateSelectTab(null, 0);
                }

                for (int i = 1; i < m_Dan.Count; i++)
                {
                    m_Dan[i].Hide();
                }
                // The popup height is the template height plus half the cell height, with the cast
                // applied before the division. For example, a height of 40 and a cellHeight of
                // 45.5 give 40 + 45 / 2 = 62.
                m_Select.height = m_ObjDate.GetComponent<UIWidget>().height + (int)m_DateGrid.cellHeight / 2;

                ChangeTargetPlayer(0);
            }
            else if (m_Parent.m_SelectRank == RankType.Dan)
            {
                // The Dan layout keeps m_Dan[0] as the "all" entry and fills entries from position
                // 1 with tier data, one per tier id.
                m_Select.height = 481;
                m_ObjDate.gameObject.SetActive(false);
                m_Dan[0].UpdateSelectTab(null, 0);

                m_DanList = DataManager.Instance.RankDescContainer.GetAllDan();
                Dictionary<int, RankDesc> allDan = DataManager.Instance.RankDescContainer.RankDescDic;
                for (int i = 0; i < m_DanList.Count; i++)
                {
                    if (m_Dan.Count - 1 < m_DanList.Count)
                    {
                        RankSelectDate date = CloneGroup<RankSelectDate>(this, m_ObjDate);
                        m_Dan.Add(date);
                    }
                    // A tier entry is named after its config id, not its position. A click passes
                    // that id to ChangeTargetPlayer, which reads m_Dan at that position, and also
                    // sends it as the date value.
                    m_Dan[i + 1].UpdateSelectTab(allDan[m_DanList[i]], 1);
                }
                ChangeTargetPlayer(0);
            }
            else
            {
                // Any other board gets the four windows 0 to 3, which RankSelectDate labels
                // "AllRank", "MonthRank", "WeekRank" and "DayRank". Each index is both the entry
                // name and the date value sent.
                m_Select.height = 158;
                m_ObjDate.gameObject.SetActive(false);
                for (int i = 0; i < 4; i++)
                {
                    if (m_Dan.Count < i + 1)
                    {
                        RankSelectDate date = CloneGroup<RankSelectDate>(this, m_ObjDate);
                        date.UpdateSelectTab(null, i);
                        m_Dan.Add(date);
                    }
                    else
                    {
                        m_Dan[i].UpdateSelectTab(null, i);
                    }
                }

                for (int i = 4; i < m_Dan.Count; i++)
                {
                    m_Dan[i].Hide();
                }
                ChangeTargetPlayer(0);
            }
            // The grid and scroll are laid out again after entries are shown, hidden or added.
            m_DateGrid.Reposition();
            m_ScrollDate.ResetPosition();
        }

        /// <summary>
        /// Opens or closes the list, and always closes the area list.
        /// </summary>
        void OnBtnSelectClick()
        {
            AudioManager.Instance.Play2DSound("page");
            if (!m_IsShow)
            {
                TweenPlay();
            }
            else
            {
                TweenReverse();
            }
            m_Parent.HideAllArea();
        }

        /// <summary>
        /// Plays the scale, position and alpha tweens forward on the shared "select" widget, shows
        /// the entry grid and enables the close object.
        /// </summary>
        void TweenPlay()
        {
            m_TsSelect.PlayForward();
            m_TpSelect.PlayForward();
            m_TaSelect.PlayForward();
            m_IsShow = true;
            m_DateGrid.gameObject.SetActive(true);
            m_DateGrid.Reposition();
            m_ScrollDate.ResetPosition();
            m_ObjClose.SetActive(true);
        }

        /// <summary>
        /// Undoes TweenPlay and hides the grid at once. It is public so the area dropdown and
        /// selection code can close this list.
        /// </summary>
        public void TweenReverse()
        {
            m_TsSelect.PlayReverse();
            m_TpSelect.PlayReverse();
            m_TaSelect.PlayReverse();
            m_IsShow = false;
            m_DateGrid.gameObject.SetActive(false);
            m_ObjClose.SetActive(false);
        }


        /// <summary>
        /// Clicking the close object collapses the list.
        /// </summary>
        void OnClose(GameObject obj)
        {
            TweenReverse();
            m_ObjClose.SetActive(false);
        }

        /// <summary>
        /// Collapses the list only if it is open, so choosing an entry also closes it.
        /// </summary>
        public void HideAfterAddPlayer()
        {
            if (m_IsShow)
            {
                TweenReverse();
                m_IsShow = false;
            }
        }

        /// <summary>
        /// Called by an entry with its parsed name. For example, the Week entry, named "2", stores
        /// DateId 2 and requests (board, 2, AreaId).
        /// </summary>
        public void OnBtnClickSelect(int name)
        {
            ChangeTargetPlayer(name);
            RankView.DateId = name;
            GamePlayer.Instance.GetRankManager().SendCompleteTab((int)m_Parent.m_SelectRank, RankView.DateId, RankView.AreaId);
        }

        /// <summary>
        /// name must be a valid position in m_Dan. The button takes that entry's label, and then
        /// every entry whose label matches shows its check mark, so entries with equal labels are
        /// checked together.
        /// </summary>
        public void ChangeTargetPlayer(int name)
        {
            HideAfterAddPlayer();
            m_LblPlayerName.text = m_Dan[name].m_LblRankSelect.text;
            for (int i = 0; i < m_Dan.Count; i++)
            {
                if (m_LblPlayerName.text == m_Dan[i].m_LblRankSelect.text)
                {
                    m_Dan[i].m_ObjRankSelect.SetActive(true);
                }
                else
                {
                    m_Dan[i].m_ObjRankSelect.SetActive(false);
                }
            }
        }

    }

    /// <summary>
    /// Dropdown for the province filter. Entry 0 means all provinces, and entry i holds the
    /// province with config key i. A choice is stored in AreaId and requested together with the
    /// current board and DateId.
    /// </summary>
    class AreaSelect : IGroup
    {
        List<int> m_AreaList = new List<int>();

        /// <summary>
        /// Position in this list equals the area id written into the entry's name, and
        /// ChangeTargetPlayer depends on that.
        /// </summary>
        List<RankSelectGroup> m_Province = new List<RankSelectGroup>();

        UIButton m_BtnSelect;
        UILabel m_LblPlayerName;

        TweenScale m_TsSelect;
        TweenAlpha m_TaSelect;
        TweenPosition m_TpSelect;

        bool m_IsShow;

        GameObject m_ObjClose;

        GameObject m_ObjArea;

        UIGrid m_AreaGrid;

        RankView m_Parent;

        UIScrollView m_Scroll;

        public AreaSelect()
        {

        }

        /// <summary>
        /// Gets the owning RankView from InitGroup and builds the widgets relative to this group's
        /// object.
        /// </summary>
        protected override void Init(IControlContiner ownerContainer)
        {
            m_Parent = ownerContainer as RankView;
            WidgetInit();
        }

        void WidgetInit()
        {
            m_BtnSelect = GetChild<UIButton>("btn_Select");
            EventDelegate.Add(m_BtnSelect.onClick, OnBtnSelectClick);
            m_LblPlayerName = GetChild<UILabel>("btn_Select/lbl_Select");

            m_TsSelect = GetChild<TweenScale>("select");
            m_TaSelect = GetChild<TweenAlpha>("select");
            m_TpSelect = GetChild<TweenPosition>("select");

            m_ObjClose = GetChild("close");
            m_ObjArea = GetChild("Sprite/grid/area");
            UIEventListener.Get(m_ObjClose).onClick += OnClose;

            m_AreaGrid = GetChild<UIGrid>("Sprite/grid");
            m_Scroll = m_AreaGrid.transform.parent.GetComponent<UIScrollView>();
            InitAreaSelect();

        }

        /// <summary>
        /// Builds Count + 1 entries: "All" at position 0, then one for each i from 1 to Count,
        /// looked up by key i in the province dictionary.
        /// </summary>
        public void InitAreaSelect()
        {
            m_AreaList = DataManager.Instance.ProvincialContainer.GetAllProvince();
            Dictionary<int, ProvincialDesc> allProvince = DataManager.Instance.ProvincialContainer.ProvincialDescDic;
            ProvincialDesc pro = null;
            for (int i = 0; i <= m_AreaList.Count; i++)
            {
                if (i == 0)
                {
                    RankSelectGroup date = CloneGroup<RankSelectGroup>(this, m_ObjArea);
                    date.UpdateSelectTab(null);
                    m_Province.Add(date);
                }
                else if (m_Province.Count <= i)
                {
                    // If key i is missing, TryGetValue sets pro to null, and that entry appears as
                    // another "All" named "0".
                    allProvince.TryGetValue(i, out pro);
                    RankSelectGroup date = CloneGroup<RankSelectGroup>(this, m_ObjArea);
                    date.UpdateSelectTab(pro);
                    m_Province.Add(date);
                }
            }
            m_AreaGrid.Reposition();
        }

        /// <summary>
        /// The scroll is reset each time the list opens, and the date list is always closed.
        /// </summary>
        void OnBtnSelectClick()
        {
            AudioManager.Instance.Play2DSound("page");
            if (!m_IsShow)
            {
                TweenPlay();
                m_Scroll.ResetPosition();
                m_ObjClose.SetActive(true);
            }
            else
            {
                TweenReverse();
            }
            m_Parent.HideAllDate();
        }

        void OnClose(GameObject obj)
        {
            TweenReverse();
            m_ObjClose.SetActive(false);
        }

        void TweenPlay()
        {
            m_TsSelect.PlayForward();
            m_TpSelect.PlayForward();
            m_TaSelect.PlayForward();
            m_IsShow = true;
            m_AreaGrid.gameObject.SetActive(true);
        }

        public void TweenReverse()
        {
            m_ObjClose.SetActive(false);
            m_TsSelect.PlayReverse();
            m_TpSelect.PlayReverse();
            m_TaSelect.PlayReverse();
            m_IsShow = false;
            m_AreaGrid.gameObject.SetActive(false);
        }

        public void HideAfterAddPlayer()
        {
            if (m_IsShow)
            {
                TweenReverse();
                m_IsShow = false;
            }

        }

        /// <summary>
        /// Stores the clicked province id as AreaId and asks again with the current board and
        /// DateId.
        /// </summary>
        public void OnBtnClickSelect(int name)
        {
            ChangeTargetPlayer(name);
            RankView.AreaId = name;
            GamePlayer.Instance.GetRankManager().SendCompleteTab((int)m_Parent.m_SelectRank, RankView.DateId, RankView.AreaId);
        }

        /// <summary>
        /// Uses the area id as a position in m_Province, then checks every entry whose label equals
        /// the chosen one.
        /// </summary>
        public void ChangeTargetPlayer(int name)
        {
            HideAfterAddPlayer();
            m_LblPlayerName.text = m_Province[name].m_LblRankSelect.text;
            for (int i = 0; i < m_Province.Count; i++)
            {
                if (m_LblPlayerName.text == m_Province[i].m_LblRankSelect.text)
                {
                    m_Province[i].m_ObjRankSelect.SetActive(true);
                }
                else
                {
                    m_Province[i].m_ObjRankSelect.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// One leaderboard row. UpdateRank fills a newly cloned row, and also reparents it and names it
    /// by 1-based rank. UpDataRank2 refills a recycled row and names it by list position. Both hide
    /// the row when given null.
    /// </summary>
    public class RankPlayerGroup : IGroup
    {
        UILabel m_LblRank;
        UITexture m_PlayerIcon;
        UILabel m_LblName;
        UISprite m_SprDan;
        UILabel m_LblArea;
        UISprite m_SprDanNum;
        UILabel m_LblLv;
        /// <summary>
        /// The displayed player's id, which OnShowInfo uses to request that player's details.
        /// </summary>
        string m_Cid;
        public GameObject m_Obj;

        UISprite m_SprRank;
        GameObject m_ObjBack2;
        UISprite m_SprSex;

        public RankPlayerGroup()
        {

        }

        protected override void Init()
        {
            m_Obj = m_UIGameObj;
            m_LblRank = GetChild<UILabel>("rank");
            m_PlayerIcon = GetChild<UITexture>("icon/player");
            m_LblName = GetChild<UILabel>("name");
            m_SprDan = GetChild<UISprite>("sprDan");
            m_LblArea = GetChild<UILabel>("lbl_area");
            m_SprDanNum = GetChild<UISprite>("sprDan/sprDanNum");
            m_LblLv = GetChild<UILabel>("lbl_lv");
            // The whole row is clickable and opens details for other players.
            UIEventListener.Get(m_UIGameObj).onClick += OnShowInfo;

            m_SprRank = GetChild<UISprite>("sprRank");
            m_ObjBack2 = GetChild("back2");
            m_SprSex = GetChild<UISprite>("sex");
        }

        public void UpdateRank(Rank data, Transform transform)
        {
            if (data == null)
            {
                m_UIGameObj.SetActive(false);
                return;
            }
            m_Cid = data.Cid;
            Show();
            // PlayerRank 0 gives the name "1". GetRefreshObj later renames reused rows to their
            // slot index.
            ChangeName((data.PlayerRank + 1).ToString(), transform);
            m_SprDan.spriteName = data.BaseData.m_rank;
            m_SprDanNum.spriteName = data.BaseData.m_rankNumber;

            // The top three places use a trophy sprite instead of the number label. From fourth
            // place on, the label shows PlayerRank + 1.
            if ((data.PlayerRank + 1) == 1)
            {
                m_SprRank.gameObject.SetActive(true);
                m_LblRank.gameObject.SetActive(false);
                m_SprRank.spriteName = "icon_BIG_top1";
            }
            else if ((data.PlayerRank + 1) == 2)
            {
                m_SprRank.gameObject.SetActive(true);
                m_LblRank.gameObject.SetActive(false);
                m_SprRank.spriteName = "icon_BIG_top2";
            }
            else if ((data.PlayerRank + 1) == 3)
            {
                m_SprRank.gameObject.SetActive(true);
                m_LblRank.gameObject.SetActive(false);
                m_SprRank.spriteName = "icon_BIG_top3";
            }
            else
            {
                m_SprRank.gameObject.SetActive(false);
                m_LblRank.gameObject.SetActive(true);
                m_LblRank.text = (data.PlayerRank + 1).ToString();
            }

            m_LblName.text = data.Name;
            if (data.Area != 0)
            {
                m_LblArea.text = DataManager.Instance.ProvincialContainer.GetProvinceById(data.Area);
            }
            else
            {
                //未知区域
                m_LblArea.text = UIHelper.GetLanguageText("UnknownArea");
            }
            // The local player's own row takes the highlight background and the m_MySelf colour
            // even when it is in the top three, because this check comes before the podium
            // colours.
            if (data.Cid == GamePlayer.Instance.Cid)
            {
                m_ObjBack2.SetActive(true);
                m_LblName.color = GamePlayer.Instance.GetRankManager().m_MySelf;
                m_LblArea.color = GamePlayer.Instance.GetRankManager().m_MySelf;
                m_LblLv.color = GamePlayer.Instance.GetRankManager().m_MySelf;
            }
            else
            {
                m_ObjBack2.SetActive(false);
                if (data.PlayerRank == 0)
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_First;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_First;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_First;
                }
                else if (data.PlayerRank == 1)
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_Second;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_Second;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_Second;
                }
                else if (data.PlayerRank == 2)
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_Third;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_Third;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_Third;
                }
                else
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_OtherPeople;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_OtherPeople;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_OtherPeople;
                }
            }
            // A Sex value of 1 selects one icon, and every other value selects the other.
            if (data.Sex == 1)
            {
                m_SprSex.spriteName = "icon_nanxing";
            }
            else
            {
                m_SprSex.spriteName = "icon_nvxing";
            }
            m_SprSex.MakePixelPerfect();
            m_LblLv.text = data.Lv.ToString();
            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, data.IconUrl);
            // Dragging the row scrolls the UIScrollView found on the parent of the given grid
            // transform.
            m_UIGameObj.GetComponent<UIDragScrollView>().scrollView = transform.parent.GetComponent<UIScrollView>();
        }

        /// <summary>
        /// Rebinds a recycled row. name is the list position from RefreshRank and becomes the row's
        /// GameObject name.
        /// </summary>
        public void UpDataRank2(Rank data, int name)
        {
            if (data == null)
            {
                m_UIGameObj.SetActive(false);
                return;
            }
            m_Cid = data.Cid;
            m_UIGameObj.SetActive(true);
            m_UIGameObj.name = name.ToString();
            m_SprDan.spriteName = data.BaseData.m_rank;
            m_SprDanNum.spriteName = data.BaseData.m_rankNumber;

            if ((data.PlayerRank + 1) == 1)
            {
                m_SprRank.gameObject.SetActive(true);
                m_LblRank.gameObject.SetActive(false);
                m_SprRank.spriteName = "icon_BIG_top1";
            }
            else if ((data.PlayerRank + 1) == 2)
            {
                m_SprRank.gameObject.SetActive(true);
                m_LblRank.gameObject.SetActive(false);
                m_SprRank.spriteName = "icon_BIG_top2";
            }
            else if ((data.PlayerRank + 1) == 3)
            {
                m_SprRank.gameObject.SetActive(true);
                m_LblRank.gameObject.SetActive(false);
                m_SprRank.spriteName = "icon_BIG_top3";
            }
            else
            {
                m_SprRank.gameObject.SetActive(false);
                m_LblRank.gameObject.SetActive(true);
                m_LblRank.text = (data.PlayerRank + 1).ToString();
            }

            m_LblName.text = data.Name;
            if (data.Area != 0)
            {
                m_LblArea.text = DataManager.Instance.ProvincialContainer.GetProvinceById(data.Area);
            }
            else
            {
                //未知区域
                m_LblArea.text = UIHelper.GetLanguageText("UnknownArea");
            }

            if (data.Cid == GamePlayer.Instance.Cid)
            {
                m_ObjBack2.SetActive(true);

                m_LblName.color = GamePlayer.Instance.GetRankManager().m_MySelf;
                m_LblArea.color = GamePlayer.Instance.GetRankManager().m_MySelf;
                m_LblLv.color = GamePlayer.Instance.GetRankManager().m_MySelf;

            }
            else
            {
                m_ObjBack2.SetActive(false);
                if (data.PlayerRank == 0)
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_First;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_First;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_First;
                }
                else if (data.PlayerRank == 1)
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_Second;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_Second;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_Second;
                }
                else if (data.PlayerRank == 2)
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_Third;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_Third;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_Third;
                }
                else
                {
                    m_LblName.color = GamePlayer.Instance.GetRankManager().m_OtherPeople;
                    m_LblArea.color = GamePlayer.Instance.GetRankManager().m_OtherPeople;
                    m_LblLv.color = GamePlayer.Instance.GetRankManager().m_OtherPeople;
                }
            }
            if (data.Sex == 1)
            {
                m_SprSex.spriteName = "icon_nanxing";
            }
            else
            {
                m_SprSex.spriteName = "icon_nvxing";
            }
            m_SprSex.MakePixelPerfect();
            m_LblLv.text = data.Lv.ToString();
            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, data.IconUrl);
        }

        public void SetPosition(int i, UIWrapContent uiwp)
        {
            // Rows are 65 units apart, so slot 3 sits at y = -195.
            m_UIGameObj.transform.localPosition = new Vector3(0, -i * 65, 0);
            m_UIGameObj.GetComponent<UIDragScrollView>().scrollView = uiwp.transform.parent.GetComponent<UIScrollView>();
        }

        /// <summary>
        /// Clicking one's own row sends no request.
        /// </summary>
        void OnShowInfo(GameObject obj)
        {
            if (m_Cid != GamePlayer.Instance.Cid)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
            }
        }

        /// <summary>
        /// Renames the row and moves it under the given grid transform.
        /// </summary>
        public void ChangeName(string name, Transform transform)
        {
            m_UIGameObj.name = name;
            m_UIGameObj.transform.parent = transform;
        }
    }

    /// <summary>
    /// One province entry in the area dropdown. Its GameObject name carries the area id that a
    /// click reports, and its "true" child is the check mark.
    /// </summary>
    public class RankSelectGroup : IGroup
    {
        AreaSelect m_AreaSelect;
        public UILabel m_LblRankSelect;
        public GameObject m_ObjRankSelect;
        public RankSelectGroup()
        {

        }

        protected override void Init(IControlContiner ownerContainer)
        {
            m_AreaSelect = ownerContainer as AreaSelect;
            m_LblRankSelect = GetChild<UILabel>("Label");
            m_ObjRankSelect = GetChild("true");
            UIEventListener.Get(m_UIGameObj).onClick += OnClickSelect;
        }

        /// <summary>
        /// Null data makes this the "All" entry named "0". Otherwise the entry is named by the
        /// province id and labelled with the province name.
        /// </summary>
        public void UpdateSelectTab(ProvincialDesc data)
        {
            Show();
            if (data == null)
            {
                m_UIGameObj.name = 0.ToString();
                //全部
                m_LblRankSelect.text = UIHelper.GetLanguageText("All");
                return;
            }
            m_UIGameObj.name = data.m_id.ToString();
            m_LblRankSelect.text = data.m_provincial;
        }

        void OnClickSelect(GameObject obj)
        {
            AudioManager.Instance.Play2DSound("page");
            // The name set in UpdateSelectTab is always an integer, so int.Parse gets a number to
            // pass on as the area id.
            m_AreaSelect.OnBtnClickSelect(int.Parse(obj.name));
        }
    }

    /// <summary>
    /// One entry in the date or tier dropdown. Its GameObject name carries the value that a click
    /// reports back through DateSelect.
    /// </summary>
    public class RankSelectDate : IGroup
    {
        DateSelect m_DateSelect;
        public UILabel m_LblRankSelect;
        public GameObject m_ObjRankSelect;
        public RankSelectDate()
        {

        }

        protected override void Init(IControlContiner ownerContainer)
        {
            m_DateSelect = ownerContainer as DateSelect;
            m_LblRankSelect = GetChild<UILabel>("Label");
            m_ObjRankSelect = GetChild("true");
            UIEventListener.Get(m_UIGameObj).onClick += OnClickSelect;
        }

        /// <summary>
        /// Null data makes this time window i, named i. Indices 0 to 3 each get a label, and any
        /// other index keeps the previous label. With data, the entry takes the tier's id and name.
        /// </summary>
        public void UpdateSelectTab(RankDesc data, int i)
        {
            Show();
            if (data == null)
            {
                m_UIGameObj.name = i.ToString();
                if(i == 0)
                {
                    //全部
                    m_LblRankSelect.text = UIHelper.GetLanguageText("AllRank");
                }
                else if (i == 1)
                {
                    //月
                    m_LblRankSelect.text = UIHelper.GetLanguageText("MonthRank");
                }
                else if (i == 2)
                {
                    //周
                    m_LblRankSelect.text = UIHelper.GetLanguageText("WeekRank");
                }
                else if (i == 3)
                {
                    //日
                    m_LblRankSelect.text = UIHelper.GetLanguageText("DayRank");
                }
                return;
            }
            m_UIGameObj.name = data.m_id.ToString();
            m_LblRankSelect.text = data.m_name;
        }

        /// <summary>
        /// The parsed name becomes both the position that ChangeTargetPlayer reads and the DateId
        /// sent with the request.
        /// </summary>
        void OnClickSelect(GameObject obj)
        {
            AudioManager.Instance.Play2DSound("page");
            m_DateSelect.OnBtnClickSelect(int.Parse(obj.name));
        }
    }

    #endregion

}
