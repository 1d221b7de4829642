/*
 * Runs the friends screen: four tabs (attention, fans, enemies, blacklist), each with its own
 * panel, grid and new-item badge. Selecting a tab hides all panels, shows its own, stores its
 * index in the friend manager's m_ShowIndex and requests that list from the server. The
 * FriendUpdate reply is routed by m_ShowIndex to the matching grid. All four grids share one pool
 * of Template rows, which Update reparents into whichever grid is being filled, while the search
 * screen gets a separate pool through UpdateSearch. Each Template shows or hides its kill count
 * and markers according to the names of its parent objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendView : IView {

    //关闭按钮
    private UIButton m_BtnHide;
    //关注按钮
    private UIToggle m_TogAttention;
    private UILabel m_LblAttentionNewNum;
    //粉丝按钮
    private UIToggle m_TogFans;
    private UILabel m_LblFansNewNum;
    //仇敌按钮
    private UIToggle m_TogEnemy;
    private UILabel m_LblEnemyNewNum;
    //黑名单按钮
    private UIToggle m_TogBlacklist;
    private UILabel m_LblBlacklistNewNum;
    //列表模板
    public GameObject m_Template;
    //添加好友
    private UIButton m_BtnAddFriend;
    //关注界面
    private GameObject m_PanelAttention;
    private UIScrollView m_AttentionScroll;
    private UIGrid m_AttentionGrid;
    private UIButton m_BtnMutually;
    private UISprite m_SpSelect;
    private UISprite m_SpNoSelect;
    private UILabel m_LblAttention;
    //粉丝界面
    private GameObject m_PanelFans;
    private UIScrollView m_FansScroll;
    private UIGrid m_FansGrid;
    private UILabel m_LblFans;
    //仇敌界面
    private GameObject m_PanelEnemy;
    private UIScrollView m_EnemyScroll;
    private UIGrid m_EnemyGrid;
    private UILabel m_LblEnemy;
    //黑名单界面
    private GameObject m_PanelBlacklist;
    private UIScrollView m_BlacklistScroll;
    private UIGrid m_BlacklistGrid;
    private UILabel m_LblBlacklist;
    //搜索到的玩家列表
    private List<Template> m_SearchList = new List<Template>();

    //列表内显示玩家列表
    private List<Template> m_TemplateList = new List<Template>();
    
    //显示列表
    public List<User> m_UserList;

    /// <summary>
    /// Suppresses the page sound on the first attention selection only; after that it stays false.
    /// </summary>
    private bool m_IsFirst = true;

    //初始化
    protected override void Init()
    {
        m_Layer = UILayer.Layer1;
        m_StackMode = StackMode.OverMain;
        //关闭
        m_BtnHide = GetChild<UIButton>("Btn_Hide");
        EventDelegate.Add(m_BtnHide.onClick, OnBtnHideEvent);
        //关注
        m_TogAttention = GetChild<UIToggle>("Left/Grid/Attention");
        EventDelegate.Add(m_TogAttention.onChange, SelectAttentionToggle);
        m_LblAttentionNewNum = GetChild<UILabel>("Left/Grid/Attention/Lbl_NewNum");
        //粉丝
        m_TogFans = GetChild<UIToggle>("Left/Grid/Fans");
        EventDelegate.Add(m_TogFans.onChange, SelectFansToggle);
        m_LblFansNewNum = GetChild<UILabel>("Left/Grid/Fans/Lbl_NewNum");
        //仇敌
        m_TogEnemy = GetChild<UIToggle>("Left/Grid/Enemy");
        EventDelegate.Add(m_TogEnemy.onChange, SelectEnemyToggle);
        m_LblEnemyNewNum = GetChild<UILabel>("Left/Grid/Enemy/Lbl_NewNum");
        //黑名单
        m_TogBlacklist = GetChild<UIToggle>("Left/Grid/Blacklist");
        EventDelegate.Add(m_TogBlacklist.onChange, SelectBlacklistToggle);
        m_LblBlacklistNewNum = GetChild<UILabel>("Left/Grid/Blacklist/Lbl_NewNum");
        
        //载入列表模板
        m_Template = GetChild("Left/Panel/Template");

        m_BtnAddFriend = GetChild<UIButton>("Left/Panel/AddFriend/Btn_AddFriend");
        EventDelegate.Add(m_BtnAddFriend.onClick, OnBtnAddFriendEvent);
        
        //获取列表界面
        m_PanelAttention = GetChild("Left/Panel/PanelAttention");
        m_AttentionGrid = UIHelper.GetChild<UIGrid>(m_PanelAttention, "Scroll View/Grid");
        m_AttentionScroll = m_AttentionGrid.transform.parent.GetComponent<UIScrollView>();
        //互相关注按钮
        m_BtnMutually = UIHelper.GetChild<UIButton>(m_PanelAttention, "Btn_Mutually");
        EventDelegate.Add(m_BtnMutually.onClick, OnBtnMutuallyEvent);
        m_SpSelect = UIHelper.GetChild<UISprite>(m_PanelAttention, "Btn_Mutually/Sprite");
        m_SpNoSelect = UIHelper.GetChild<UISprite>(m_PanelAttention, "Btn_Mutually/Sprite1");
        m_LblAttention = UIHelper.GetChild<UILabel>(m_PanelAttention, "Lbl_Attention");

        m_PanelFans = GetChild("Left/Panel/PanelFans");
        m_FansGrid = GetChild<UIGrid>("Left/Panel/PanelFans/Scroll View/Grid");
        m_FansScroll = m_FansGrid.transform.parent.GetComponent<UIScrollView>();
        m_LblFans = GetChild<UILabel>("Left/Panel/PanelFans/Lbl_Fans");

        m_PanelEnemy = GetChild("Left/Panel/PanelEnemy");
        m_EnemyGrid = GetChild<UIGrid>("Left/Panel/PanelEnemy/Scroll View/Grid");
        m_EnemyScroll = m_EnemyGrid.transform.parent.GetComponent<UIScrollView>();
        m_LblEnemy = GetChild<UILabel>("Left/Panel/PanelEnemy/Lbl_Enemy");

        m_PanelBlacklist = GetChild("Left/Panel/PanelBlacklist");
        m_BlacklistGrid = GetChild<UIGrid>("Left/Panel/PanelBlacklist/Scroll View/Grid");
        m_BlacklistScroll = m_BlacklistGrid.transform.parent.GetComponent<UIScrollView>();
        m_LblBlacklist = GetChild<UILabel>("Left/Panel/PanelBlacklist/Lbl_Blacklist");

        // Registered once in Init rather than in OnShow, and no removal appears in this class, so
        // the listener is kept across hides.
        AddLogicEventListener(LogicEventType.FriendUpdate);
    }

    protected override void OnShow()
    {
        // Reset to the attention tab before any reply can arrive, so the next FriendUpdate is
        // routed to the attention grid.
        GamePlayer.Instance.GetFriendManager.m_ShowIndex = 0;

        // Setting an already-on toggle to true would not change its value, so the request is sent
        // directly here; otherwise switching it on runs SelectAttentionToggle, which sends the
        // same request.
        if (m_TogAttention.value)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendConcern();
        }
        else
        {
            m_TogAttention.value = true;
    
        }
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.FriendUpdate)
        {
            // Only the attention tab passes isAttention true, which enables the mutual-follow
            // marker; an index outside 0 to 3 leaves every grid unchanged.
            if (GamePlayer.Instance.GetFriendManager.m_ShowIndex == 0)
            {
                Update(m_AttentionGrid, true, false);
                // The count is the size of the full UserList.
                m_LblAttention.text = UIHelper.GetLanguageText("AttentionNum") + GamePlayer.Instance.GetFriendManager.UserList.Count.ToString();
                m_AttentionGrid.Reposition();
                m_AttentionScroll.ResetPosition();
                UpdateSign();
            }
            else if (GamePlayer.Instance.GetFriendManager.m_ShowIndex == 1)
            {
                Update(m_FansGrid, false, false);
                m_LblFans.text = UIHelper.GetLanguageText("FansNum") + GamePlayer.Instance.GetFriendManager.UserList.Count.ToString();
                m_FansGrid.Reposition();
                m_FansScroll.ResetPosition();
                UpdateSign();
            }
            else if (GamePlayer.Instance.GetFriendManager.m_ShowIndex == 2)
            {
                Update(m_EnemyGrid, false, false);
                m_LblEnemy.text = UIHelper.GetLanguageText("EnemyNum") + GamePlayer.Instance.GetFriendManager.UserList.Count.ToString();
                m_EnemyGrid.Reposition();
                m_EnemyScroll.ResetPosition();
                UpdateSign();
            }
            else if (GamePlayer.Instance.GetFriendManager.m_ShowIndex == 3)
            {
                Update(m_BlacklistGrid, false, false);
                m_LblBlacklist.text = UIHelper.GetLanguageText("BlacklistNum") + GamePlayer.Instance.GetFriendManager.UserList.Count.ToString();
                m_BlacklistGrid.Reposition();
                m_BlacklistScroll.ResetPosition();
                UpdateSign();
            }
        }
    }

    //更新提示数量
    private void UpdateSign()
    {
        //关注
        if (GamePlayer.Instance.GetFriendManager.CNum > 0)
        {
            // Each badge shows its manager count when above zero and is hidden at zero or below;
            // the four blocks here follow the same rule.
            m_LblAttentionNewNum.gameObject.SetActive(true);
            m_LblAttentionNewNum.text = GamePlayer.Instance.GetFriendManager.CNum.ToString();
        }
        else
        {
            m_LblAttentionNewNum.gameObject.SetActive(false);
        }

        //粉丝
        if (GamePlayer.Instance.GetFriendManager.FNum > 0)
        {
            m_LblFansNewNum.gameObject.SetActive(true);
            m_LblFansNewNum.text = GamePlayer.Instance.GetFriendManager.FNum.ToString();
        }
        else
        {
            m_LblFansNewNum.gameObject.SetActive(false);
        }
        
        //仇敌
        if (GamePlayer.Instance.GetFriendManager.ENum > 0)
        {
            m_LblEnemyNewNum.gameObject.SetActive(true);
            m_LblEnemyNewNum.text = GamePlayer.Instance.GetFriendManager.ENum.ToString();
        }
        else
        {
            m_LblEnemyNewNum.gameObject.SetActive(false);
        }
        
        //黑名单
        if (GamePlayer.Instance.GetFriendManager.BNum > 0)
        {
            m_LblBlacklistNewNum.gameObject.SetActive(true);
            m_LblBlacklistNewNum.text = GamePlayer.Instance.GetFriendManager.BNum.ToString();
        }
        else
        {
            m_LblBlacklistNewNum.gameObject.SetActive(false);
        }
    }

    //设置关注列表
    private void SelectAttentionToggle()
    {
        // onChange also fires on the toggle that turns off; only the one turning on acts.
        if (!UIToggle.current.value)
        {
            return;
        }

        if (!m_IsFirst)
        {
        //音效
            AudioManager.Instance.Play2DSound("page");
        }
        // Cleared after the check so every later attention selection plays the sound.
        m_IsFirst = false;
        // Hide all panels before showing this one so only one tab's panel is active.
        SetEnable();
        m_PanelAttention.SetActive(true);

        // Set before the request so the FriendUpdate reply is drawn into the attention grid.
        GamePlayer.Instance.GetFriendManager.m_ShowIndex = 0;

        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendConcern();
    }

    //设置粉丝列表
    private void SelectFansToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        //音效
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_PanelFans.SetActive(true);

        GamePlayer.Instance.GetFriendManager.m_ShowIndex = 1;

        // The reply arrives as FriendUpdate and is routed by index 1 to the fans grid.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendFans();
    }

    //设置仇敌列表
    private void SelectEnemyToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        //音效
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_PanelEnemy.SetActive(true);

        // Index 2 routes the reply to the enemy grid, where rows show a kill count.
        GamePlayer.Instance.GetFriendManager.m_ShowIndex = 2;

        //发送协议
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendEnemy();
    }

    //设置黑名单列表
    private void SelectBlacklistToggle()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        //音效
        AudioManager.Instance.Play2DSound("page");
        SetEnable();
        m_PanelBlacklist.SetActive(true);

        // Index 3 routes the reply to the blacklist grid.
        GamePlayer.Instance.GetFriendManager.m_ShowIndex = 3;

        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendBlacklist();
    }

    //隐藏全部界面
    private void SetEnable()
    {
        // Hides every tab panel; the caller then activates the one it needs.
        m_PanelAttention.SetActive(false);
        m_PanelFans.SetActive(false);
        m_PanelEnemy.SetActive(false);
        m_PanelBlacklist.SetActive(false);
    }

    //更新
    private void Update(UIGrid grid,bool isAttention,bool isMutually)
    {
        // Hide every pooled row first; only rows for the current list are shown again by
        // Template.Update.
        HideAll();
        if (isMutually)
        {
            // Mutual mode reads InteractList; otherwise UserList, whatever the last server reply
            // put there.
            m_UserList = GamePlayer.Instance.GetFriendManager.InteractList;
        }
        else
        {
            m_UserList = GamePlayer.Instance.GetFriendManager.UserList;
        }  

        for (int i = 0; i < m_UserList.Count; i++)
        {
            // Grow the pool only when it is shorter than the list: a pool of 5 and a list of 8
            // clones one row at each of i = 5, 6 and 7, and a shorter list later reuses the first
            // rows and leaves the rest hidden.
            if (m_TemplateList.Count < m_UserList.Count)
            {
                Template item = CloneGroup<Template>(this, m_Template);
                // New rows are parented before Update as well; existing rows are only reparented
                // after it.
                item.SetTransform(grid.transform);
                m_TemplateList.Add(item);
            }

            m_TemplateList[i].Update(m_UserList[i], isAttention);
            // Reparenting after Template.Update matters: Update hides the kill count for
            // non-attention lists, and SetTransform then shows it again when the grid is under
            // PanelEnemy.
            m_TemplateList[i].SetTransform(grid.transform);
        }

        // The scroll view is the grid's parent, matching how Init found each scroll.
        grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    //隐藏全部列表
    private void HideAll()
    {
        for (int i = 0; i < m_TemplateList.Count; i++)
        {
            m_TemplateList[i].Hide();
        }
    }

    //打开搜索界面
    private void OnBtnAddFriendEvent()
    {
        // Forced dispatch to SearchPlayerView, passing this view as the event argument.
        LogicEventDispatcher.Instance.SendLogicEventForce<SearchPlayerView>(LogicEventType.SearchFriend, this);
    }

    //关闭
    public override EscapeState OnEscape()
    {
        // Hides itself before returning Hide.
        Hide();
        return EscapeState.Hide;
    }

    private void OnBtnHideEvent()
    {
        Hide();
    }

    //切换互相关注列表
    private void OnBtnMutuallyEvent()
    {
        // m_SpNoSelect.enabled is the only record of the mode: enabled means the full list is
        // showing, so a click switches to the mutual list and swaps the two sprites.
        if (m_SpNoSelect.enabled)
        {
            Update(m_AttentionGrid, true, true);
            
            // repositionNow asks the grid to lay out its rows again on its next update, since
            // Update does not call Reposition itself.
            m_AttentionGrid.repositionNow = true;
            m_SpNoSelect.enabled = false;
            m_SpSelect.enabled = true;
        }
        else
        {
            Update(m_AttentionGrid, true, false);

            m_AttentionGrid.repositionNow = true;
            m_SpNoSelect.enabled = true;
            m_SpSelect.enabled = false;
        }
    }

    //更新搜索界面
    public void UpdateSearch(Transform transform)
    {
        // Search rows use their own pool, hidden first so a shorter result leaves no stale rows.
        for (int i = 0; i < m_SearchList.Count; i++)
        {
            m_SearchList[i].Hide();
        }

        // m_UserList must already be set, by Update or by a caller, since the field is public.
        for (int i = 0; i < m_UserList.Count; i++)
        {
            if (m_SearchList.Count < m_UserList.Count)
            {
                // Cloned without this view as owner, unlike the tab rows.
                Template item = CloneGroup<Template>(m_Template);
                item.SetTransform(transform);
                m_SearchList.Add(item);
            }

            // isAttention is false, so mutual markers stay off; SetTransform then strips the
            // background and markers when the parent is SearchFriend.
            m_SearchList[i].Update(m_UserList[i], false);
            m_SearchList[i].SetTransform(transform);
        }
    }

    //检测是否有新的关注
    public void SetSign()
    {
        //关注
        if (GamePlayer.Instance.GetFriendManager.CNum > 0)
        {
            // Refreshes only the attention badge, then requests the attention list again when that
            // tab is showing, so its grid redraws through FriendUpdate.
            m_LblAttentionNewNum.gameObject.SetActive(true);
            m_LblAttentionNewNum.text = GamePlayer.Instance.GetFriendManager.CNum.ToString();
        }
        else
        {
            m_LblAttentionNewNum.gameObject.SetActive(false);
        }

        //如果刷新时正在关注界面
        if (GamePlayer.Instance.GetFriendManager.m_ShowIndex == 0)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendConcern();
        }
    }

    //显示模板
    private class Template : IGroup
    {
        //玩家名
        private UILabel m_LblName;
        //性别_女
        private GameObject m_Women;
        //性别_男
        private GameObject m_Men;
        //玩家图像
        private UITexture m_PlayerIcon;
        //新标识
        private GameObject m_NewIdentify;
        //等级
        private UILabel m_LblGrade;
        //地区
        private UILabel m_Place;
        //互相关注
        private GameObject m_Mutually;
        //是否在线
        private UILabel m_LblOnLine;
        //被击杀次数
        private UILabel m_LblHited;
        //Cid
        private string m_Cid;

        protected override void Init(IControlContiner ownerContainer)
        {
            // Child paths are fixed: the sex markers are Sex/Women and Sex/Men, and the kill count
            // label is Lbl_Hit.
            m_LblName = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Name");
            m_Women = UIHelper.GetChild(m_UIGameObj, "Sex/Women");
            m_Men = UIHelper.GetChild(m_UIGameObj, "Sex/Men");
            m_PlayerIcon = UIHelper.GetChild<UITexture>(m_UIGameObj, "PlayerIcon");
            UIEventListener.Get(m_PlayerIcon.gameObject).onClick = OnPlayerIconClick;
            m_NewIdentify = UIHelper.GetChild(m_UIGameObj, "New");
            m_LblGrade = UIHelper.GetChild<UILabel>(m_UIGameObj, "PlayerIcon/Lbl_Grade");
            m_Place = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Place");
            m_Mutually = UIHelper.GetChild(m_UIGameObj, "Mutually");
            m_LblOnLine = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_OnLine");
            m_LblHited = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Hit");
        }

        //设置模板所在Grid
        public void SetTransform(Transform trans)
        {
            // trans is a grid; for a tab it sits at Panel/Scroll View/Grid, so the grid's
            // grandparent names the panel.
            m_UIGameObj.transform.parent = trans;

            //仇敌界面
            if (trans.parent.parent.name == "PanelEnemy")
            {
                // Only rows under the PanelEnemy panel show the kill count.
                m_LblHited.gameObject.SetActive(true);
            }
            else
            {
                m_LblHited.gameObject.SetActive(false);
            }
        
            // A parent named SearchFriend marks a search row: its background sprite loses its
            // atlas and the new, mutual and kill markers are hidden, overriding what Update set.
            if (trans.parent.name == "SearchFriend")
            {
                m_UIGameObj.GetComponent<UISprite>().atlas = null;
                m_NewIdentify.SetActive(false);
                m_Mutually.SetActive(false);
                m_LblHited.gameObject.SetActive(false);
            }
        }

        //更新模板
        public void Update(User user, bool isAttention)
        {
            // Shows the row, since HideAll or the search loop hid it.
            m_UIGameObj.SetActive(true);
            m_LblName.text = user.m_Name;
            m_Cid = user.m_Cid;

            // sex 0 hides both markers, 1 shows the male marker, and any other value the female
            // one.
            if (user.m_Sex == 0)
            {
                m_Women.SetActive(false);
                m_Men.SetActive(false);
            }
            else if (user.m_Sex == 1)
            {
                m_Women.SetActive(false);
                m_Men.SetActive(true);
            }
            else
            {
                m_Women.SetActive(true);
                m_Men.SetActive(false);
            }

            UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, user.m_IconUrl);

            if (user.m_IsNew)
            {
                // Renames the row to "a" for new users and "b" otherwise; in a grid that sorts
                // children by name, new users would come first.
                m_UIGameObj.name = "a";
            }
            else
            {
                m_UIGameObj.name = "b";
            }
            m_NewIdentify.SetActive(user.m_IsNew);

            m_LblGrade.text = user.m_Lv.ToString();

            // Region 0 means no province is known, so the localized unknown-area text is shown.
            if (user.m_Region != 0)
            {
                m_Place.text = DataManager.Instance.ProvincialContainer.GetProvinceById(user.m_Region);
            }
            else
            {
                m_Place.text = UIHelper.GetLanguageText("UnknownArea");
            }

            // OffTime 0 means online; otherwise the label is filled from the offline time and
            // grayed.
            if (user.m_OffTime != 0)
            {
                UIHelper.ShowStateByOffTime(user.m_OffTime, m_LblOnLine);
                m_LblOnLine.color = Color.gray;
            }
            else
            {
                m_LblOnLine.text = UIHelper.GetLanguageText("Online");
                m_LblOnLine.color = new Color (0.749f, 0.522f, 0.439f);
            }
            
            // For attention rows the mutual marker follows m_IsInteract; in the other branch
            // isAttention is false, so both calls hide their objects.
            if (isAttention)
            {
                m_Mutually.SetActive(user.m_IsInteract);
                m_LblHited.gameObject.SetActive(false);
            }
            else
            {
                m_LblHited.gameObject.SetActive(isAttention);
                m_Mutually.SetActive(isAttention);
            }

            // The kill text is set on every row but is visible only where SetTransform enables it.
            m_LblHited.text = UIHelper.GetLanguageText("BeKilled", user.m_KillNum);
        }

        //点击头像查看详细玩家信息
        private void OnPlayerIconClick(GameObject obj)
        {
            // Clicking one's own row requests nothing; another player's row requests that player's
            // information.
            if (m_Cid != GamePlayer.Instance.Cid)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Cid);
            }
            //搜索界面
            if (m_UIGameObj.transform.parent.parent.name == "SearchFriend")
            {
                // A row in the search screen also closes UI through CloseUI, since its parent's
                // parent is SearchFriend.
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.CloseUI);
            }
        }
    }

}
