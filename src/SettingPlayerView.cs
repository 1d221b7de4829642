/*
 * Builds the player settings panel. On show it fills name, age, sex, area visibility and the
 * account picker from GamePlayer, and it sends the user's edits to PlayerNetLogic. Results come
 * back as logic events, which are registered in OnShow and removed in OnHide; most of them rerun
 * InitShow to redraw from GamePlayer. The nested PlayerSelect owns a drop-down of saved accounts,
 * built once in its constructor and keyed by cloned button objects. InitShow refreshes that
 * drop-down's caption through SetTargetPlayer. The toggle handlers send nothing on their first
 * checked notification.
 */
using System.Collections.Generic;
using UnityEngine;

public class SettingPlayerView : IGroup
{
    PlayerSelect m_PlayerSelect;
    GameObject m_ObjRight;
    UILabel m_LblName;
    UITexture m_PlayerIcon;
    GameObject m_ObjPlayer;
    GameObject m_ObjInforma2;
    GameObject m_ObjPlayerTransForm;
    UIInput m_InputAge;
    UILabel m_LblAge;
    UIToggle m_UIToggleBoy;
    UIToggle m_UIToggleGirl;
    UIToggle m_ShowArea;
    UIToggle m_UnShowArea;
    UISprite m_SprChangePhone;
    UIGrid m_GridChangePhone;
    /// <summary>
    /// Cleared by the first checked notification OnShowArea receives. While it is true, that
    /// notification only clears it and sends no request.
    /// </summary>
    bool m_IsFirst = true;
    /// <summary>
    /// Plays the same first-notification role for OnClickSex as m_IsFirst does for the area
    /// toggles.
    /// </summary>
    bool m_IsSexFirst = true;

    /// <summary>
    /// Looks up widgets by hierarchy path and wires the handlers once. The age input is seeded
    /// here, while the labels and toggles are filled on each show by InitShow.
    /// </summary>
    protected override void Init(IControlContiner ownerContainer)
    {
        m_ObjInforma2 = GetChild("bottom/informa");
        m_ObjRight = GetChild("bottom/Right");

        //更换账号/输入手机号 
        m_ObjPlayer = GetChild("bottom/player/selectName");
        // Constructing PlayerSelect builds the account list from AccountManager at once, so the
        // saved accounts must be loaded before Init runs.
        m_PlayerSelect = new PlayerSelect(m_ObjPlayer, this);

        m_ObjPlayerTransForm = GetChild("bottom/player");
        m_LblName = GetChild<UILabel>("bottom/informa/inputName/Label");
        m_PlayerIcon = GetChild<UITexture>("bottom/player/PlayerIcon");
        m_InputAge = GetChild<UIInput>("bottom/informa/inputAge");
        m_InputAge.value = GamePlayer.Instance.Age.ToString();
        EventDelegate.Add(m_InputAge.onSubmit, OnClickAge);
        m_LblAge = GetChild<UILabel>("bottom/informa/inputAge/Label");

        m_UIToggleBoy = GetChild<UIToggle>("bottom/informa/selectSex/men");
        EventDelegate.Add(m_UIToggleBoy.onChange, OnClickSex);
        m_UIToggleGirl = GetChild<UIToggle>("bottom/informa/selectSex/woman");
        EventDelegate.Add(m_UIToggleGirl.onChange, OnClickSex);

        //我的账号 && 绑定 && 基本资料
        m_SprChangePhone = GetChild<UISprite>("bottom/grid/changePhone");
        UIEventListener.Get(m_SprChangePhone.gameObject).onClick += OnChangePhone;

        m_GridChangePhone = GetChild<UIGrid>("bottom/grid");

        m_ShowArea = GetChild<UIToggle>("bottom/informa/selectArea/open");
        EventDelegate.Add(m_ShowArea.onChange, OnShowArea);
        m_UnShowArea = GetChild<UIToggle>("bottom/informa/selectArea/close");
        EventDelegate.Add(m_UnShowArea.onChange, OnShowArea);

        GameObject objChangeName = GetChild("bottom/informa/inputName/Submit");
        UIEventListener.Get(objChangeName).onClick += OnClickChangeName;

        GameObject objAddPlayer = GetChild("bottom/grid/addPlayer");
        // Assigning with = replaces any click handler already on this object, unlike the += used
        // for the other listeners.
        UIEventListener.Get(objAddPlayer).onClick = OnClickAddPlayer;

    }
    //修改名字
    void OnClickChangeName(GameObject obj)
    {
        // Only opens the shared input pop-up with mode 6, blank texts and no callback; nothing in
        // this method sends a new name.
        PopUIManager.Instance.ShowInput(" ", " ", null, 6, false, null);
    }

    void OnChangePhone(GameObject go)
    {
        PopUIManager.Instance.ShowInput(" ", " ", null, 2, false, null);
    }

    protected override void OnShow()
    {
        // Each listener added here is removed in OnHide, so the two lists must stay in step or
        // events keep arriving after the panel closes.
        AddLogicEventListener(LogicEventType.ChangePlayerSet);
        AddLogicEventListener(LogicEventType.State_MobilePhoneBind);
        AddLogicEventListener(LogicEventType.State_MobilePhoneModify2);
        AddLogicEventListener(LogicEventType.Bind2144NumSuccess);

        // Redraws after registering, so the panel reflects current GamePlayer state every time it
        // opens.
        InitShow();
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.ChangePlayerSet);
        RemoveLogicEventListener(LogicEventType.State_MobilePhoneBind);
        RemoveLogicEventListener(LogicEventType.State_MobilePhoneModify2);
        RemoveLogicEventListener(LogicEventType.Bind2144NumSuccess);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.ChangePlayerSet)
        {
            // A profile change is confirmed with a floating message, then the whole panel is
            // redrawn.
            PopUIManager.Instance.ShowFloat("ModifyComplete");
            InitShow();
        }
        else if (package.EventType == LogicEventType.State_MobilePhoneBind)
        {
            // The bind event must carry its success flag as a bool in EventObject[0]; any other
            // payload makes this cast throw.
            bool redult = (bool)package.EventObject[0];
            if (redult)
            {
                // On success only the bound layout is applied, not the full InitShow redraw.
                BoundSuccess();
            }
            else
            {
                PopUIManager.Instance.ShowMask(UIHelper.GetLanguageText("BoundFailure"));
            }
        }
        else if (package.EventType == LogicEventType.State_MobilePhoneModify2)
        {
            InitShow();
        }
        else if (package.EventType == LogicEventType.Bind2144NumSuccess)
        {
            InitShow();
        }
    }

    void InitShow()
    {
        bool bShowArea = true;

        PlayerSex();

        // Applies the default layout first: change-phone hidden and icon at y 43. The branches
        // below move the icon to y 22 and may show the button; any other login way keeps this
        // default.
        m_SprChangePhone.gameObject.SetActive(false);
        m_ObjPlayerTransForm.transform.localPosition = new UnityEngine.Vector3(-323, 51, 0);
        m_PlayerIcon.gameObject.transform.localPosition = new UnityEngine.Vector3(121, 43, 0); 

        // Comparing Area with true sets the pair together: with Area true, open is checked and
        // close unchecked.
        m_ShowArea.value = GamePlayer.Instance.Area == bShowArea;
        m_UnShowArea.value = !GamePlayer.Instance.Area;

        // SetTargetPlayer branches on this integer, so its 0, 1 and 2 cases follow the ELoginWay
        // values.
        m_PlayerSelect.SetTargetPlayer((int)GamePlayer.Instance.GetAccountManager().GetLoginWay());

        if (GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Mobile)
        {
            // A mobile login gets the bound layout only with a stored number of exactly 11
            // characters. A null or other-length number leaves the default layout with the button
            // hidden.
            if (AccountManager.MobilephoneNum != null && AccountManager.MobilephoneNum.Length == 11)
            {
                m_ObjRight.SetActive(false);
                m_ObjInforma2.SetActive(true);
                m_SprChangePhone.gameObject.SetActive(true);
                m_ObjPlayerTransForm.transform.localPosition = new UnityEngine.Vector3(-323, 51, 0);
                m_PlayerIcon.gameObject.transform.localPosition = new UnityEngine.Vector3(121, 22, 0);
            }
        }
        else if (GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Account)
        {
            // Account logins always get the bound layout but keep change-phone hidden.
            m_ObjRight.SetActive(false);
            m_ObjInforma2.SetActive(true);
            m_SprChangePhone.gameObject.SetActive(false);
            m_ObjPlayerTransForm.transform.localPosition = new UnityEngine.Vector3(-323, 51, 0);
            m_PlayerIcon.gameObject.transform.localPosition = new UnityEngine.Vector3(121, 22, 0);
        }
       
        m_LblName.text = GamePlayer.Instance.Name;
        m_LblAge.text = GamePlayer.Instance.Age.ToString();
        UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, GamePlayer.Instance.IconUrl);

        // Runs after the change-phone button's visibility is settled, so the grid lays out
        // whichever children are now active.
        m_GridChangePhone.Reposition();
    }

    /// <summary>
    /// Applies the bound layout with the button shown, whatever the login way. It also rewrites the
    /// age input, which InitShow leaves unchanged.
    /// </summary>
    void BoundSuccess()
    {
        m_ObjRight.SetActive(false);
        m_ObjInforma2.SetActive(true);
        m_SprChangePhone.gameObject.SetActive(true);

        m_LblName.text = GamePlayer.Instance.Name;
        m_LblAge.text = GamePlayer.Instance.Age.ToString();
        m_InputAge.value = GamePlayer.Instance.Age.ToString();
        UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, GamePlayer.Instance.IconUrl);

        m_ObjPlayerTransForm.transform.localPosition = new UnityEngine.Vector3(-323, 51, 0);
        m_PlayerIcon.gameObject.transform.localPosition = new UnityEngine.Vector3(121, 22, 0);

        m_GridChangePhone.Reposition();
    }

    void PlayerSex()
    {
        // Only one toggle is set: 1 checks men, and 2 or any other value checks woman. Nothing
        // here unchecks the other toggle.
        if (GamePlayer.Instance.Sex == 1)
        {
            m_UIToggleBoy.value = true;
        }
        else if (GamePlayer.Instance.Sex == 2)
        {
            m_UIToggleGirl.value = true;
        }
        else
        {
            m_UIToggleGirl.value = true;
        }
    }

    void OnClickAddPlayer(GameObject obj)
    {
        // Uses the same mode 7 pop-up as the new-user entry in the account drop-down.
        PopUIManager.Instance.ShowInput(" ", " ", null, 7, false, null);
    }

    //是否显示自己位置
    void OnShowArea()
    {
        // A switch in the pair raises onChange on both toggles. Returning on the unchecked one
        // handles each switch once.
        if (!UIToggle.current.value)
        {
            return;
        }

        // After the first checked notification, a request goes out only when the chosen side
        // differs from GamePlayer.Area.
        if (!m_IsFirst)
        {
            // Dispatch relies on the toggle objects being named exactly "open" and "close".
            string name = UIToggle.current.name;
            if (name == "open")
            {
                if (!GamePlayer.Instance.Area)
                {
                    // Turning visibility on also starts location and initialises the map manager
                    // with the player's region; turning it off only sends the request.
                    NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendShowArea(true);
                    QTGameSdk.StartLocate();
                    GamePlayer.Instance.GetBaiduMapManager().Init(GamePlayer.Instance.Region);
                }
            }
            else if (name == "close")
            {
                if (GamePlayer.Instance.Area)
                {
                    NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendShowArea(false);
                }
            }
        }
        m_IsFirst = false;
    }

    //修改年龄
    void OnClickAge()
    {
        // Compares text with text, so resubmitting the same age sends nothing. For example, age 18
        // with input "18" returns here.
        if (m_InputAge.value == GamePlayer.Instance.Age.ToString())
        {
            return;
        }

        // int.Parse takes the raw input text; GamePlayer's age is not changed locally here.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendModifyAge(int.Parse(m_InputAge.value));
    }

    //修改性别
    void OnClickSex()
    {
        if (!UIToggle.current.value)
        {
            return;
        }

        if (!m_IsSexFirst)
        {
            // Any name other than men or woman leaves sex at 0, which is still sent if it differs
            // from the stored value.
            int sex = 0;
            string name = UIToggle.current.name;
            if (name == "men")
            {
                sex = 1;
            }
            else if (name == "woman")
            {
                sex = 2;
            }
            if (sex != GamePlayer.Instance.Sex)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendModifySex(sex);
            }
        }
        m_IsSexFirst = false;
    }


    //账户切换
    class PlayerSelect
    {
        /// <summary>
        /// Root of the drop-down; all child lookups in this class are relative to it.
        /// </summary>
        private GameObject m_ObjWgt;

        private UIWidget m_ObjPlayer;
        private UIButton m_BtnSelect;
        private UILabel m_LblPlayerName;

        private TweenScale m_TsSelect;
        private TweenAlpha m_TaSelect;
        private TweenPosition m_TpSelect;

        private UISprite m_Select;
        private UIGrid m_Grid;

        /// <summary>
        /// True while the drop-down is open. TweenPlay and TweenReverse keep it and the mask's
        /// active state in step.
        /// </summary>
        private bool m_IsShow = false;

        private GameObject m_ObjSelectMask;

        /// <summary>
        /// Maps each cloned account button to its account record so OnBtnClickSelect can tell which
        /// account a click chose.
        /// </summary>
        Dictionary<GameObject, PullPlayer> m_PlayerDic = new Dictionary<GameObject, PullPlayer>();
        /// <summary>
        /// Slot 0 holds the new-user entry and slots 1 to n hold saved accounts in list order,
        /// which leaves room for five accounts.
        /// </summary>
        private UIButton[] m_BtnPlayer = new UIButton[6];
        private UILabel[] m_LblPlayer = new UILabel[6];

        public PlayerSelect(GameObject obj, SettingPlayerView parent)
        {
            m_ObjWgt = obj;
            WidgetInit();
        }
        
        private void WidgetInit()
        {
            m_BtnSelect = UIHelper.GetChild<UIButton>(m_ObjWgt, "btn_Select");
            EventDelegate.Add(m_BtnSelect.onClick, OnBtnSelectClick);

            m_Select = UIHelper.GetChild<UISprite>(m_ObjWgt, "select");
            m_Grid = UIHelper.GetChild<UIGrid>(m_ObjWgt, "select/grid");

            m_LblPlayerName = UIHelper.GetChild<UILabel>(m_ObjWgt, "btn_Select/lbl_Select");

            // All three tweens sit on the select object, so opening and closing animate its scale,
            // position and alpha together.
            m_TsSelect = UIHelper.GetChild<TweenScale>(m_ObjWgt, "select");
            m_TaSelect = UIHelper.GetChild<TweenAlpha>(m_ObjWgt, "select");
            m_TpSelect = UIHelper.GetChild<TweenPosition>(m_ObjWgt, "select");

            m_ObjPlayer = UIHelper.GetChild<UIWidget>(m_ObjWgt, "select/grid/player");

            // The mask object toggles the drop-down exactly as the button does.
            m_ObjSelectMask = UIHelper.GetChild(m_ObjWgt, "Sprite");
            UIEventListener.Get(m_ObjSelectMask).onClick += OnBtnSelectClick;
            Init();
        }

        public void Init()
        {
            List<AccountInfo> list = GamePlayer.Instance.GetAccountManager().Get2144AccountList();

            if (list != null)
            {
                // Numbering starts at 1 so each clone's name equals its slot index; slot 0 is kept
                // for the new-user entry.
                for (int i = 1; i <= list.Count; i++)
                {
                    GameObject obj = UIHelper.CloneTemplate(m_ObjPlayer.gameObject);
                    // The name must be set before the lookup below, which finds this clone by the
                    // path select/grid/<i>.
                    obj.name = i.ToString();
                    obj.SetActive(true);

                    m_BtnPlayer[i] = UIHelper.GetChild<UIButton>(m_ObjWgt, "select/grid/" + i.ToString());
                    UIEventListener.Get(m_BtnPlayer[i].gameObject).onClick = OnBtnClickSelect;
                    m_LblPlayer[i] = UIHelper.GetChild<UILabel>(m_BtnPlayer[i].gameObject, "Label");

                    PullPlayer player = new PullPlayer(m_BtnPlayer[i].gameObject, m_LblPlayer[i], list[i - 1]);

                    if (!m_PlayerDic.ContainsValue(player))
                    {
                        m_PlayerDic.Add(m_BtnPlayer[i].gameObject, player);
                    }

                    // Mobile accounts are labelled by uid, and all other accounts by account name.
                    if (player.m_Account.m_LoginWay == ELoginWay.Mobile)
                    {
                        m_LblPlayer[i].text = list[i - 1].uid;
                    }
                    else
                    {
                        m_LblPlayer[i].text = list[i - 1].account;
                    }
                }

                // Sizes the panel to the rows plus one cell height. For example, 3 accounts with
                // row height 60 and cell height 70 give 3*60+70 = 250.
                if (list.Count < 5)
                {
                    m_Select.height = list.Count * m_ObjPlayer.height + (int)m_Grid.cellHeight;
                }
                else if (list.Count == 5)
                {
                    // Exactly five accounts get one extra row. More than five leave the height as
                    // it was.
                    m_Select.height = (list.Count + 1) * m_ObjPlayer.height + (int)m_Grid.cellHeight;
                }
            }
            else
            {
                 // A null list sizes the panel for a single row, the new-user entry.
                 m_Select.height = 1 * m_ObjPlayer.height + (int)m_Grid.cellHeight;
             }

            // The new-user entry is always created, named "0", and labelled with the NewUser text,
            // which OnBtnClickSelect matches on.
            GameObject objStranger = UIHelper.CloneTemplate(m_ObjPlayer.gameObject);
            objStranger.name = 0.ToString();
            objStranger.SetActive(true);

            m_BtnPlayer[0] = UIHelper.GetChild<UIButton>(m_ObjWgt, "select/grid/" + 0.ToString());
            UIEventListener.Get(m_BtnPlayer[0].gameObject).onClick = OnBtnClickSelect;
            m_LblPlayer[0] = UIHelper.GetChild<UILabel>(m_BtnPlayer[0].gameObject, "Label");
            m_LblPlayer[0].text = UIHelper.GetLanguageText("NewUser");

            SetTargetPlayer((int)GamePlayer.Instance.GetAccountManager().GetLoginWay());
        }

        /// <summary>
        /// This parameterless overload serves the button's EventDelegate; the GameObject overload
        /// serves the mask's UIEventListener. Both flip between open and closed.
        /// </summary>
        private void OnBtnSelectClick()
        {
            if (!m_IsShow)
            {
                TweenPlay();
            }
            else
            {
                TweenReverse();
            }
        }

        private void OnBtnSelectClick(GameObject obj)
        {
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
            m_TpSelect.PlayForward();
            m_TaSelect.PlayForward();
            m_IsShow = true;
            m_ObjSelectMask.SetActive(true);
        }

        public void TweenReverse()
        {
            m_TsSelect.PlayReverse();
            m_TpSelect.PlayReverse();
            m_TaSelect.PlayReverse();
            m_IsShow = false;
            m_ObjSelectMask.SetActive(false);
        }

        /// <summary>
        /// Closes only if the list is still open, so a click that has already toggled it closed
        /// passes through unchanged.
        /// </summary>
        public void HideAfterAddPlayer()
        {
            if (m_IsShow)
            {
                TweenReverse();
                m_IsShow = false;
            }

        }

        private void OnBtnClickSelect(GameObject go)
        {
            // The new-user entry is recognised by its label matching the localised NewUser text,
            // not by its slot, so any entry with that label takes this path.
            if (go.transform.FindChild("Label").GetComponent<UILabel>().text == UIHelper.GetLanguageText("NewUser"))
            {
                OnBtnSelectClick();
                PopUIManager.Instance.ShowInput(" ", " ", null, 7, false, null);
            }
            else
            {
                if (m_PlayerDic.ContainsKey(go))
                {
                    PullPlayer player = m_PlayerDic[go];

                    if (player.m_Account.m_LoginWay == ELoginWay.Mobile)
                    {
                        // Picking the phone number already in use does nothing except the final
                        // close. Any other number toggles the list and opens mode 8 with the uid
                        // prefilled.
                        if (player.m_Account.uid != AccountManager.MobilephoneNum)
                        {
                            OnBtnSelectClick();
                           PopUIManager.Instance.ShowInput(player.m_Account.uid, " ", null, 8, false, new object[0]);
                        }
                    }
                    else
                    {
                        // Account entries always toggle the list. The mode 11 prompt opens only
                        // when VertifyAccountLoginEnable returns false.
                        OnBtnSelectClick();
                        if (!AccountManager.VertifyAccountLoginEnable(player.m_Account.account))
                        {
                            PopUIManager.Instance.ShowInput(player.m_Account.account, " ",null, 11, false, new object[0]);
                        }
                    }
                }
            }

            // When OnBtnSelectClick has already closed the list, m_IsShow is false and this does
            // nothing. It matters when no branch toggled, such as the current phone number.
            HideAfterAddPlayer();

        }
        //0false, 1mobil , 2account 
        public void SetTargetPlayer( int way )
        {
            if (way == 0)
            {
                // Copies the new-user label, so Init must have filled slot 0 before this runs.
                m_LblPlayerName.text =  m_LblPlayer[0].text;
            }
            else if (way == 1)
            {
                m_LblPlayerName.text =AccountManager.MobilephoneNum;
            }
            else if (way == 2)
            {
                List<AccountInfo> list = GamePlayer.Instance.GetAccountManager().Get2144AccountList();
                // If several entries share the uid, the last one wins; with no match the caption
                // keeps its previous text.
                foreach( var i in list)
                {
                    if (i.uid == GamePlayer.ClientUniqueUserId)
                    {
                        m_LblPlayerName.text = i.account;
                    }
                    
                }
            }
        }
    }

    /// <summary>
    /// Ties a drop-down button and its label to the saved account it represents.
    /// </summary>
    class PullPlayer
    {
        public GameObject m_Player;
        public UILabel m_LblName;
        public AccountInfo m_Account;

        public PullPlayer(GameObject btn, UILabel lbl, AccountInfo account)
        {
            m_Player = btn;
            m_LblName = lbl;
            m_Account = account;
        }
    }
}
