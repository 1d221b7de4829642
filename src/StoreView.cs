/*
 * Drives a store screen made of category tabs, a grid of reusable ResIcon cells, and gold and gem
 * labels. Init caches widgets and wires handlers once. Each OnShow subscribes to logic events and
 * calls InitView, which builds the category tabs and lets SelectTab turn one on. Choosing a tab
 * records m_SelectTab and passes a tab number to the store manager. Later events refill the grid
 * through UpdateGroup (all entries) or OnShowItem (owned items only), picked by the static
 * m_TogAll that the IsHaveSelect dropdown sets. Grid cells in m_SelectStore are pooled: HideAll
 * hides them, refreshes reuse them by index, and new cells are cloned only when the pool is too
 * short.
 */
using System.Collections.Generic;

using UnityEngine;

using LanviRia;

public class StoreView : IView
{
    /// <summary>
    /// One UIToggle per store category, found under TabGrid by its desc.m_order name; position i
    /// belongs to StoreDesc id i + 1, and SelectTab indexes it by position.
    /// </summary>
    private List<UIToggle> m_SelectToggle = new List<UIToggle>();
    /// <summary>
    /// Pool of grid cells. After UpdateGroup, slots 0 to m_ItemNum - 1 hold owned items from
    /// OnShowItem and later slots hold store entries. Update ticks every cell, hidden ones
    /// included.
    /// </summary>
    private List<ResIcon> m_SelectStore = new List<ResIcon>();
    private UILabel m_LblGold;

    private UILabel m_LblGem;
    private UIButton m_BtMoney;

    private UIButton m_BtGem;

    private GameObject m_ResIcon;

    private UIGrid m_ResGrid;

    /// <summary>
    /// Wrappers for the cloned category tab objects; it only grows, so later InitView calls reuse
    /// existing clones.
    /// </summary>
    private List<Toggle> m_ToggleList;

    /// <summary>
    /// Current category, cast to int for every StoreDescContainer lookup; SelectTab treats a zero
    /// value as unset, and CloseView resets it.
    /// </summary>
    private StoreToggle m_SelectTab;

    private int m_ToggleNum;
    private GameObject toggleTemplate;

    private UIScrollView m_Scroll;
    /// <summary>
    /// Number of owned items placed by the last OnShowItem; UpdateGroup shifts its store cells past
    /// them.
    /// </summary>
    private int m_ItemNum;

    private IsHaveSelect m_IsHaveSelect;

    /// <summary>
    /// Wraps one cloned tab object. Its text comes from the object's name, parsed as a category id.
    /// </summary>
    public class Toggle
    {
        private GameObject m_ObjGroup;

        private UILabel m_LblName;

        private UILabel m_LblName2;

        public Toggle(GameObject obj, StoreView parent)
        {
            this.m_ObjGroup = obj;

            this.ToggleInit();
        }

        private void ToggleInit()
        {
            this.m_LblName = UIHelper.GetChild<UILabel>(this.m_ObjGroup, "Label");
            this.m_LblName2 = UIHelper.GetChild<UILabel>(this.m_ObjGroup, "Label2");
        }

        public void RefreshData(GameObject obj)
        {
            this.Show();

            string str = obj.name;
            // int.Parse throws on a non-numeric name; InitView names each clone from desc.m_order,
            // so the name is a number there.
            int type = int.Parse(str);
            this.m_LblName.text = DataManager.Instance.StoreDescContainer.GetName(type);
            this.m_LblName2.text = DataManager.Instance.StoreDescContainer.GetName(type);
        }

        public void Show()
        {
            this.m_ObjGroup.SetActive(true);
        }

        public void Hide()
        {
            this.m_ObjGroup.SetActive(false);
        }
    }

    private UIToggle m_ToggleVip;

    private UIToggle m_ToggleSkin;

    private UIToggle m_ToggleBox;

    private UIToggle m_ToggleStole;

    /// <summary>
    /// Set true by OnCompleteStoreTab and false by UpdateGroup; SelectTab sends the Skin tab
    /// request itself only while this is false.
    /// </summary>
    private bool m_HaveRefresh = true;

    /// <summary>
    /// Keeps the first top-tab selection silent; every later one plays the page sound.
    /// </summary>
    private bool m_IsFirst = true;

    /// <summary>
    /// Looks up children by hierarchy path and attaches handlers once; the four top toggles share
    /// OnClickTopSelect, which tells them apart through UIToggle.current.
    /// </summary>
    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;
        m_Layer = UILayer.Layer1;
        NeedUpdate = true;
        this.m_ToggleList = new List<Toggle>();

        this.m_LblGold = this.GetChild<UILabel>("bottom/top/lblGold");

        this.m_LblGem = this.GetChild<UILabel>("bottom/top/lblGem");

        var tf = this.GetChild<UIButton>("BtnClose");
        // The close button goes to CloseView, which also clears m_SelectTab, while OnEscape only
        // hides.
        EventDelegate.Add(tf.onClick, CloseView);

        // Template that CloneGroup copies whenever the cell pool is too short.
        this.m_ResIcon = this.GetChild("bottom/UIScrollView/UIGrid/ResIcon");

        this.m_ResGrid = this.GetChild<UIGrid>("bottom/UIScrollView/UIGrid");

        this.toggleTemplate = this.GetChild("bottom/Toggle/TabGrid/toggle");

        this.m_Scroll = this.GetChild<UIScrollView>("bottom/UIScrollView");

        this.m_BtMoney = this.GetChild<UIButton>("bottom/top/lblGold/money");
        EventDelegate.Add(this.m_BtMoney.onClick, this.OnClickMoney);

        this.m_BtGem = this.GetChild<UIButton>("bottom/top/lblGem/gem");
        EventDelegate.Add(this.m_BtGem.onClick, this.OnClickGem);

        GameObject isHaveObj = this.GetChild("bottom/select/select");

        // Gets this view so its "a" and "b" buttons can call back OnClickSelect and OnClickIsHave.
        this.m_IsHaveSelect = new IsHaveSelect(isHaveObj, this);

        this.m_ToggleStole = this.GetChild<UIToggle>("bottom/top/TabGrid/stole");
        EventDelegate.Add(this.m_ToggleStole.onChange, this.OnClickTopSelect);

        this.m_ToggleVip = this.GetChild<UIToggle>("bottom/top/TabGrid/vip");
        EventDelegate.Add(this.m_ToggleVip.onChange, this.OnClickTopSelect);

        this.m_ToggleSkin = this.GetChild<UIToggle>("bottom/top/TabGrid/skin");
        EventDelegate.Add(this.m_ToggleSkin.onChange, this.OnClickTopSelect);

        this.m_ToggleBox = this.GetChild<UIToggle>("bottom/top/TabGrid/box");
        EventDelegate.Add(this.m_ToggleBox.onChange, this.OnClickTopSelect);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // OnHide calls FinishPay too, so both the hide path and the destroy path run it.
        LanviRiaSdk.FinishPay();
    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    protected override void OnShow()
    {
        // These five subscriptions match the five removals in OnHide; InitView runs after them so
        // grid refreshes sent while the view is open are received.
        this.AddLogicEventListener(LogicEventType.Store_Update);

        this.AddLogicEventListener(LogicEventType.ItemList_Add);

        this.AddLogicEventListener(LogicEventType.ItemList_Update);

        this.AddLogicEventListener(LogicEventType.UpdateMoney);

        this.AddLogicEventListener(LogicEventType.UpdateGold);

        this.InitView();
    }

    public override void Update()
    {
        for (int i = 0; i < m_SelectStore.Count; i++)
        {
            // Runs over the whole pool, hidden cells included.
            m_SelectStore[i].UpDateTime();
        }
    }

    private void OnClickTopSelect()
    {
        string name = UIToggle.current.name;

        // onChange fires both when a toggle turns off and when it turns on; only the turn-on case
        // goes further.
        if (!UIToggle.current.value)
        {
            return;
        }

        if (!m_IsFirst)
        {
            AudioManager.Instance.Play2DSound("page");
        }

        m_IsFirst = false;

        // Any top tab other than skin shows the wait mask and forces skin back on. The other three
        // are turned off, so skin is the top tab left selected. Those nested changes re-enter this
        // method; the false ones return early and the skin one does nothing more.
        if (name != "skin")
        {
            PopUIManager.Instance.ShowMask("PleaseWait");
            m_ToggleSkin.value = true;
            m_ToggleVip.value = false;
            m_ToggleBox.value = false;
            m_ToggleStole.value = false;
        }
        
    }

    private void InitView()
    {
        // Money goes to the gold label and Gold to the gem label, the same pairing
        // OnReceiveLogicEvent uses.
        this.m_LblGold.text = GamePlayer.Instance.Money.ToString();
        this.m_LblGem.text = GamePlayer.Instance.Gold.ToString();

        // StoreDesc ids are read as 1 to Count through GetData(i + 1).
        this.m_ToggleNum = DataManager.Instance.StoreDescContainer.MyStorDescDic.Count;

        for (int i = 0; i < m_ToggleNum; i++)
        {
            StoreDesc desc = DataManager.Instance.StoreDescContainer.GetData(i + 1);
            // A tab object is cloned only when no wrapper exists yet for this index, so showing
            // the view again does not duplicate tabs.
            if (this.m_ToggleList.Count <= i)
            {
                GameObject group = UIHelper.CloneTemplate(toggleTemplate);
                group.name = desc.m_order.ToString();
                Toggle Toggle = new Toggle(group, this);

                Toggle.RefreshData(group);

                this.m_ToggleList.Add(Toggle);
            }

            // Finds the clone by the numeric name given above and hooks its change event to
            // OnToggle.
            UIToggle m_HatToggle = this.GetChild<UIToggle>("bottom/Toggle/TabGrid/" + desc.m_order);
            EventDelegate.Add(m_HatToggle.onChange, this.OnToggle);
            m_SelectToggle.Add(m_HatToggle);

        }

        // Hides wrappers at or past the m_SelectToggle count.
        for (int i = this.m_SelectToggle.Count; i < this.m_ToggleList.Count; i++)
        {
            this.m_ToggleList[i].Hide();
        }

        // The mask is turned off after the tab is selected, then the scroll view is moved back to
        // its start.
        this.SelectTab();

        this.m_IsHaveSelect.InitSelect();

        this.m_Scroll.ResetPosition();
    }

    /// <summary>
    /// Fills the grid from slot 0 with the player's items of each drop-source type, filtered by the
    /// current tab's resource code, and stores the count in m_ItemNum. Each cell gets the matching
    /// store id, or 0 when the store has no entry for that item.
    /// </summary>
    private void OnShowItem(List<int> type)
    {
        this.HideAll();
        this.m_ItemNum = 0;
        List<Item> itemList = new List<Item>();

        for (int i = 0; i < type.Count; i++)
        {
            int code = DataManager.Instance.StoreDescContainer.GetResCode((int)this.m_SelectTab);
            // Copies the returned list before its items are merged into itemList.
            List<Item> listItem = new List<Item>(GamePlayer.Instance.GetItemManager().GetItemList(type[i], code));
            for (int j = 0; j < listItem.Count; j++)
            {
                itemList.Add(listItem[j]);
            }
        }
        // Each equipped item is swapped into slot 0. For [A, B(eq), C(eq)], a=1 gives [B, A, C]
        // and a=2 gives [C, A, B], so the last equipped item ends up first.
        for (int a = 0; a < itemList.Count; a++)
        {
            if (itemList[a].IsEquip)
            {
                Item item = itemList[0];
                itemList[0] = itemList[a];
                itemList[a] = item;
            }
        }

        this.m_ItemNum += itemList.Count;

        if (itemList != null && itemList.Count > 0)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                Item item = itemList[i];
                // Reuses slot i when the pool already has it; otherwise it clones a new cell,
                // which becomes slot i.
                if (this.m_SelectStore.Count <= i)
                {
                    ResIcon res = this.CloneGroup<ResIcon>(m_ResIcon);

                    if (GamePlayer.Instance.GetStoreManager().IsExistItem(item.TempId))
                    {
                        Store store = GamePlayer.Instance.GetStoreManager().GetDataByTempId(item.TempId);

                        res.RefreshIcon(item.TempId, store.Id, false);
                    }
                    else
                    {
                        res.RefreshIcon(item.TempId, 0, false);
                    }
                    this.m_SelectStore.Add(res);
                }
                else
                {
                    if (GamePlayer.Instance.GetStoreManager().IsExistItem(item.TempId))
                    {
                        Store store = GamePlayer.Instance.GetStoreManager().GetDataByTempId(item.TempId);

                        this.m_SelectStore[i].RefreshIcon(item.TempId, store.Id, false);
                    }
                    else
                    {
                        this.m_SelectStore[i].RefreshIcon(item.TempId, 0, false);
                    }
                }
                this.m_SelectStore[i].ShowIcon();

                // Layout and scroll are reset after every placed item, not once after the loop.
                this.m_ResGrid.Reposition();

                this.m_Scroll.ResetPosition();
            }
        }

    }

    private void OnClickMoney()
    {
        AudioManager.Instance.Play2DSound("open");
        // Only a sound and a log line; no view opens.
        Debuger.Log("not open!!");
    }

    private void OnClickGem()
    {
        AudioManager.Instance.Play2DSound("open");
        // Opens ShareView and asks the player object for a share link.
        GUIManager.Instance.ShowView<ShareView>();
        GamePlayer.Instance.GetShareUrl();
    }

    private void OnToggle()
    {
        // Clears the grid before the on/off check, so a toggle turning off also empties it. The
        // grid is refilled later by OnReceiveLogicEvent or the filter buttons.
        HideAll();

        string name = UIToggle.current.name;

        if (!UIToggle.current.value)
        {
            return;
        }

        if (!m_ToggleIsFirst)
        {
            AudioManager.Instance.Play2DSound("page");
        }

        m_ToggleIsFirst = false;

        // Names map as 1 Skin, 2 Pendant, 3 Quicken, 4 Shadow, 5 Energy, 6 Suit, 7 Prop. Any other
        // name leaves m_SelectTab unchanged but is still passed on.
        if (name == "1")
        {
            m_SelectTab = StoreToggle.Skin;
        }

        else if (name == "2")
        {
            m_SelectTab = StoreToggle.Pendant;
        }

        else if (name == "3")
        {
            m_SelectTab = StoreToggle.Quicken;
        }

        else if (name == "4")
        {
            m_SelectTab = StoreToggle.Shadow;
        }

        else if (name == "5")
        {
            m_SelectTab = StoreToggle.Energy;
        }
        else if (name == "6")
        {
            m_SelectTab = StoreToggle.Suit;
        }
        else if (name == "7")
        {
            m_SelectTab = StoreToggle.Prop;
        }
        this.OnCompleteStoreTab(name);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        // An item add refreshes both labels and the grid; store or item updates refresh only the
        // grid; money events refresh only the labels.
        if (package.EventType == LogicEventType.ItemList_Add)
        {
            var dropSource = new List<int>(DataManager.Instance.StoreDescContainer.GetDropSource((int)m_SelectTab));
            m_LblGold.text = GamePlayer.Instance.Money.ToString();
            m_LblGem.text = GamePlayer.Instance.Gold.ToString();
            // Mode 1 shows owned items plus store entries; any other value shows owned items only.
            if (m_TogAll == 1)
            {
                this.UpdateGroup(dropSource);
            }
            else
            {
                this.OnShowItem(dropSource);
            }

        }
        else if (package.EventType == LogicEventType.Store_Update || package.EventType == LogicEventType.ItemList_Update)
        {
            var dropSource = new List<int>(DataManager.Instance.StoreDescContainer.GetDropSource((int)m_SelectTab));
            if (m_TogAll == 1)
            {
                this.UpdateGroup(dropSource);
            }
            else
            {
                this.OnShowItem(dropSource);
            }
        }
        else if (package.EventType == LogicEventType.UpdateGold || package.EventType == LogicEventType.UpdateMoney)
        {
            m_LblGold.text = GamePlayer.Instance.Money.ToString();
            m_LblGem.text = GamePlayer.Instance.Gold.ToString();
        }
    }
     /// <summary>
     /// Static, so the filter choice is shared by all instances and kept after the view closes; 1
     /// is set by the "a" button and 2 by "b".
     /// </summary>
     static  int  m_TogAll = 1;

    /// <summary>
    /// Always runs UpdateGroup, whatever m_TogAll holds.
    /// </summary>
    public  void  OnClickSelect()
    {
        var dropSource = new List<int>(DataManager.Instance.StoreDescContainer.GetDropSource((int)m_SelectTab));
        this.UpdateGroup(dropSource);
      
    }

    public void OnClickIsHave()
    {
        var dropSource = new List<int>(DataManager.Instance.StoreDescContainer.GetDropSource((int)m_SelectTab));
        this.OnShowItem(dropSource);
    }

    /// <summary>
    /// Same dispatch as the event handler, but hides every cell first.
    /// </summary>
    private void ShowTabData()
    {
        this.HideAll();
        var dropSource = new List<int>(DataManager.Instance.StoreDescContainer.GetDropSource((int) m_SelectTab));
        if (m_TogAll == 1)
        {
            this.UpdateGroup(dropSource);
        }
        else
        {
          this.OnShowItem(dropSource);  
        }
        
    }

    protected override void OnHide()
    {

        // Matches the subscriptions made in OnShow.
        this.RemoveLogicEventListener(LogicEventType.ItemList_Add);
        this.RemoveLogicEventListener(LogicEventType.Store_Update);
        this.RemoveLogicEventListener(LogicEventType.ItemList_Update);
        this.RemoveLogicEventListener(LogicEventType.UpdateGold);
        this.RemoveLogicEventListener(LogicEventType.UpdateMoney);
        LanviRiaSdk.FinishPay();
    }

    /// <summary>
    /// Cells are hidden, not destroyed, so later refreshes can reuse them.
    /// </summary>
    private void HideAll()
    {
        for (int i = 0; i < this.m_SelectStore.Count; i++)
        {
            this.m_SelectStore[i].HideIcon();
        }
    }

    /// <summary>
    /// Shows only categories whose m_open is 1, then turns on the toggle for m_SelectTab. Turning a
    /// toggle on reaches OnToggle through its onChange handler.
    /// </summary>
    private void SelectTab()
    {
        for (int i = 0; i < this.m_ToggleNum; i++)
        {
            if (DataManager.Instance.StoreDescContainer.GetData(i + 1).m_open == 1)
            {
                this.m_SelectToggle[i].gameObject.SetActive(true);
            }
            else
            {
                this.m_SelectToggle[i].gameObject.SetActive(false);
            }
        }

        // A zero value, as on first use, defaults to Skin.
        if ((int)m_SelectTab == 0)
        {
            m_SelectTab = StoreToggle.Skin;
        }

        if (m_SelectTab == StoreToggle.Skin)
        {
            // Toggle positions are Skin 0, Suit 1, Pendant 2, Quicken 3, Shadow 4, Energy 5, Prop
            // 6.
            m_SelectToggle[0].value = true;
            if (!this.m_HaveRefresh)
            {
                this.OnCompleteStoreTab("1");
            }
            
        }
        else if (m_SelectTab == StoreToggle.Suit)
        {
            m_SelectToggle[1].value = true;
        }
        else if (m_SelectTab == StoreToggle.Energy)
        {
            m_SelectToggle[5].value = true;
        }
        else if (m_SelectTab == StoreToggle.Pendant)
        {
            m_SelectToggle[2].value = true;
        }
        else if (m_SelectTab == StoreToggle.Prop)
        {
            m_SelectToggle[6].value = true;
        }
        else if (m_SelectTab == StoreToggle.Quicken)
        {
            m_SelectToggle[3].value = true;
        }
        else if (m_SelectTab == StoreToggle.Shadow)
        {
            m_SelectToggle[4].value = true;
        }
    }

    /// <summary>
    /// Converts a tab name into the number passed to SendCompleteTab: 6 sends 2, 1 sends 1, 7 sends
    /// 7, and every other value sends id + 1, so "2" sends 3 and "5" sends 6. "0" sends nothing but
    /// still sets m_HaveRefresh.
    /// </summary>
    public void OnCompleteStoreTab(string id)
    {
        m_HaveRefresh = true;
        // Throws on non-numeric input.
        int _id = int.Parse(id);
        if (_id == 0)
        {
            return;
        }
        if (_id == 6)
        {
            GamePlayer.Instance.GetStoreManager().SendCompleteTab(2);
        }
        else if (_id == 1)
        {
            GamePlayer.Instance.GetStoreManager().SendCompleteTab(1);
        }
        else if (_id == 7)
        {
            GamePlayer.Instance.GetStoreManager().SendCompleteTab(7);
        }
        else
        {
            int type = _id + 1;
            GamePlayer.Instance.GetStoreManager().SendCompleteTab(type);
        }
    }

    /// <summary>
    /// Puts owned items first through OnShowItem, then shows the store entries the player does not
    /// own, sorted by Order.
    /// </summary>
    private void UpdateGroup(List<int> type)
    {
        m_HaveRefresh = false;

        this.HideAll();

        // Works on a snapshot of the store values, so the sort below leaves the manager's
        // collection in its own order.
        var storeList = new List<Store>(GamePlayer.Instance.GetStoreManager().StoreList.Values);

        this.OnShowItem(type);
        // Bubble sort by ascending Order; entries with equal Order keep their relative order.
        for (var j = 0; j < storeList.Count - 1; j++)
        {
            for (var k = 0; k < storeList.Count - j - 1; k++)
            {
                if (storeList[k].Order > storeList[k + 1].Order)
                {
                    var temp = storeList[k];
                    storeList[k] = storeList[k + 1];
                    storeList[k + 1] = temp;
                }
            }
        }

        for (int i = 0; i < storeList.Count; i++)
        {
            Store store = storeList[i];

            if (!GamePlayer.Instance.GetItemManager().IsExistItemByTempId(storeList[i].ItemID))
            {
                // The slot is i + m_ItemNum and counts every sorted entry, owned ones included.
                // With 2 owned items and sorted orders [3, 5, 9], an unowned entry at i=1 goes to
                // slot 3, and an owned entry at i=0 leaves slot 2 hidden.
                if (this.m_SelectStore.Count <= i + this.m_ItemNum)
                {
                    ResIcon res = this.CloneGroup<ResIcon>(m_ResIcon);
                    res.RefreshIcon(store.ItemID, store.Id, false);
                    res.ShowIcon();
                    this.m_SelectStore.Add(res);
                }
                else
                {
                    this.m_SelectStore[i + this.m_ItemNum].RefreshIcon(store.ItemID, store.Id, false);
                    this.m_SelectStore[i + this.m_ItemNum].ShowIcon();
                }

                this.m_ResGrid.Reposition();

                this.m_Scroll.ResetPosition();
            }
            else
            {
                ItemDesc desc = DataManager.Instance.ItemDescContainer.GetItemData(store.ItemID);
                if (desc.m_mainType == 3 && desc.m_mainType == 4)
                {
                    for (int a = 0; a < m_SelectStore.Count; a++)
                    {
                        if (this.m_SelectStore[a].TempId == store.ItemID)
                        {
                            this.m_SelectStore[a].RefreshIcon(store.ItemID, store.Id, false);
                            this.m_SelectStore[a].ShowIcon();
                        }
                    }
                }
                else if (desc.m_mainType == 1 && desc.m_attrValue > 0)
                {
                    for (int a = 0; a < m_SelectStore.Count; a++)
                    {
                        if (this.m_SelectStore[a].TempId == store.ItemID)
                        {
                            this.m_SelectStore[a].RefreshIcon(store.ItemID, store.Id, false);
                            this.m_SelectStore[a].ShowIcon();
                        }
                    }
                }
                else if (desc.m_mainType == 2 && desc.m_attrValue > 0)
                {
                    for (int a = 0; a < m_SelectStore.Count; a++)
                    {
                        if (this.m_SelectStore[a].TempId == store.ItemID)
                        {
                            this.m_SelectStore[a].RefreshIcon(store.ItemID, store.Id, false);
                            this.m_SelectStore[a].ShowIcon();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Filter dropdown with an "a" (all) choice and a "b" (owned) choice. Three tweens on "select"
    /// play forward to open it and in reverse to close it. m_IsShow tracks which way they last ran,
    /// and a click-catching mask is active while it is open.
    /// </summary>
    private class IsHaveSelect
    {
        private GameObject m_ObjWgt;

        private StoreView m_Parent;

        private TweenScale m_TsSelect;
        private TweenAlpha m_TaSelect;
        private TweenPosition m_TpSelect;

        private UIGrid m_Grid;

        private UILabel m_LblSelect;
        private GameObject m_ObjMask;
        private bool m_IsShow;
        private UILabel m_LblAll;
        private UILabel m_LblIsHave;

        public IsHaveSelect(GameObject obj, StoreView parent)
        {
            this.m_ObjWgt = obj;

            this.m_Parent = parent;

            WidgetInit();
        }

        private void WidgetInit()
        {
            GameObject btn_select = UIHelper.GetChild(m_ObjWgt, "btn_Select");
            UIEventListener.Get(btn_select).onClick += OnClickSelect;

            m_TsSelect = UIHelper.GetChild<TweenScale>(m_ObjWgt, "select");
            m_TaSelect = UIHelper.GetChild<TweenAlpha>(m_ObjWgt, "select");
            m_TpSelect = UIHelper.GetChild<TweenPosition>(m_ObjWgt, "select");

            GameObject btn_all = UIHelper.GetChild(m_ObjWgt, "select/grid/a");
            UIEventListener.Get(btn_all).onClick += OnClickAllOrHave;

            GameObject btn_isHave = UIHelper.GetChild(m_ObjWgt, "select/grid/b");
            UIEventListener.Get(btn_isHave).onClick += OnClickAllOrHave;

            m_LblSelect = UIHelper.GetChild<UILabel>(m_ObjWgt, "btn_Select/lbl_Select");

            m_LblAll = UIHelper.GetChild<UILabel>(this.m_ObjWgt, "select/grid/a/Label");
            m_LblIsHave = UIHelper.GetChild<UILabel>(this.m_ObjWgt, "select/grid/b/Label");

            this.m_ObjMask = UIHelper.GetChild(m_ObjWgt, "mask");
            UIEventListener.Get(m_ObjMask).onClick += OnClickMask;
        }

        private void OnClickSelect(GameObject obj)
        {
            AudioManager.Instance.Play2DSound("page");
            // The same button opens and closes the dropdown, depending on m_IsShow.
            if (!m_IsShow)
            {
                TweenPlay();
            }
            else
            {
                TweenReverse();
            }
        }

        private void TweenPlay()
        {
            m_TsSelect.PlayForward();
            m_TaSelect.PlayForward();
            m_TpSelect.PlayForward();

            m_IsShow = true;
            m_ObjMask.SetActive(true);
        }

        private void TweenReverse()
        {
            m_TsSelect.PlayReverse();
            m_TaSelect.PlayReverse();
            m_TpSelect.PlayReverse();

            m_IsShow = false;
            m_ObjMask.SetActive(false);
        }

        private void OnClickMask(GameObject obj)
        {
            TweenReverse();
        }

        private void OnClickAllOrHave(GameObject obj)
        {
            AudioManager.Instance.Play2DSound("page");
            // Sets the static mode before calling the parent, then copies the chosen option's text
            // onto the button. Any other name only closes the dropdown.
            if (obj.name == "a")
            {
                m_TogAll = 1;
                m_Parent.OnClickSelect();
                this.m_LblSelect.text = this.m_LblAll.text;
                
            }
               
            else if (obj.name == "b")
            {
                m_TogAll = 2;
                m_Parent.OnClickIsHave();
                this.m_LblSelect.text = this.m_LblIsHave.text;
            }
               

            TweenReverse();
        }

        /// <summary>
        /// Only turns off the mask; it leaves m_IsShow and the tweens unchanged.
        /// </summary>
        public void InitSelect()
        {
            m_ObjMask.SetActive(false);
        }
    }

    /// <summary>
    /// Kept apart from m_IsFirst and never reset, so only this instance's first category selection
    /// is silent.
    /// </summary>
    private bool m_ToggleIsFirst = true;

    /// <summary>
    /// Clears the remembered tab. OnEscape keeps it, so SelectTab can turn it back on at the next
    /// show.
    /// </summary>
    private void CloseView()
    {
        this.Hide();
        this.m_SelectTab = StoreToggle.None;
    }

}
