/*
 * Drives one pop-up with several input panels: binding a phone, changing the bound phone, adding
 * or switching a phone-based account, renaming, and account login or registration. The panel is
 * chosen from the InputType carried by a PopInput event. A private flow counter (1 to 3) records
 * the step reached inside the phone panels. Button handlers validate input, advance flow and raise
 * PopInput again so OnReceiveLogicEvent redraws the same panel at its next step, while server
 * state events advance, reset or close it. Repeating 0.1 s timers poll SMS cooldowns kept by the
 * account manager, and static fields carry login results to the static OnSure callbacks.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

using UnityEngine;
public class InputPopView : IView
{
    /// <summary>
    /// Step within the current phone panel. 1 is entering a number. 2 is entering a code, or the
    /// new number when changing phone. 3 is entering the code for the new number. All panels share
    /// it, so handlers that leave a panel set it back to 1.
    /// </summary>
    int flow = 1;
    /// <summary>
    /// Login results held between a request and the static OnSure callbacks below, which copy them
    /// into GamePlayer; being static, they outlive any one instance of this view.
    /// </summary>
    public static string m_LoginToken;
    public static string m_LoginUid = null;
    /// <summary>
    /// Name and password stored by OnClickLogInIdSure; OnSureChangeLogin reads them back to send
    /// ReqBindAccount after the guest id is cached.
    /// </summary>
    public static string m_UserName;
    public static string m_2144Pwd;
    public static string m_PhoneNum;
    /// <summary>
    /// Set to 1 by OnClickLogInIdSure and to 2 by OnBtnCancelHandler, recording which of the login
    /// panel's two buttons was pressed last.
    /// </summary>
    public static int m_Change2144 = 0;
    /// <summary>
    /// Panel type from the last PopInput; the shared login-panel buttons and OnClick2144Id branch
    /// on it, so it must be set before those buttons can act correctly.
    /// </summary>
    InputType type;
    string phoneNum;

    /// <summary>
    /// Success flag from State_MobilePhoneBind; BackToBound resets flow only when it is true.
    /// </summary>
    bool m_IsBound;

    /// <summary>
    /// Looks up each panel's widgets once by child path and wires their buttons. The panels are
    /// sibling children, so OnReceiveLogicEvent can show one by switching all the others off. The
    /// bind and add-player panels share OnClick2144Id for their 2144id links, and every panel's
    /// Cancel except the login panel's goes to OnBtnCancel.
    /// </summary>
    protected override void Init()
    {
        this.m_Layer = UILayer.Layer2;
        this.m_StackMode = StackMode.Overlay;

        GameObject objBtnClose = GetChild("BtnClose");
        UIEventListener.Get(objBtnClose).onClick += OnClickClose;

        m_InputNum = GetChild<UIInput>("BoundPhone");
        m_LblArea = GetChild<UILabel>("BoundPhone/nickName");
        UIButton btnSure = GetChild<UIButton>("BoundPhone/BtnSure");
        btnSure.onClick.Add(new EventDelegate(OnClickBoundPhone));
        UIButton btnCanle = GetChild<UIButton>("BoundPhone/BtnCancel");
        btnCanle.onClick.Add(new EventDelegate(OnBtnCancel));
        m_LblDescBound = GetChild<UILabel>("BoundPhone/Desc");
        m_LblBoundPhoneNum = GetChild<UILabel>("BoundPhone/Phone");
        m_LblBoundCoolTime = GetChild<UILabel>("BoundPhone/Time");
        GameObject bound2144Id = GetChild("BoundPhone/2144id");
        UIEventListener.Get(bound2144Id).onClick += OnClick2144Id;


        m_InputAddPlayer = GetChild<UIInput>("AddPlayer");
        m_LblAddPhoneNum = GetChild<UILabel>("AddPlayer/phone");
        m_LblAddPlayerDesc = GetChild<UILabel>("AddPlayer/Desc");
        objAddPlayerSubmit = GetChild("AddPlayer/Submit");
        UIEventListener.Get(objAddPlayerSubmit).onClick += OnSubmitAddCode;
        UIButton btnAddPlayer = GetChild<UIButton>("AddPlayer/BtnSure");
        btnAddPlayer.onClick.Add(new EventDelegate(OnClickAddPlayer));
        m_LblAddPlayerArea = GetChild<UILabel>("AddPlayer/nickName");
        UIButton btnAddPlayerCancel = GetChild<UIButton>("AddPlayer/BtnCancel");
        btnAddPlayerCancel.onClick.Add(new EventDelegate(OnBtnCancel));
        m_LblCoolTime = GetChild<UILabel>("AddPlayer/Time");
        objAdd2144Id = GetChild("AddPlayer/2144id");
        UIEventListener.Get(objAdd2144Id).onClick += OnClick2144Id;
        m_ObjInputLbl = GetChild("AddPlayer/Label");

        m_InputChangePlayer = GetChild<UIInput>("ChangePlayer");
        m_LblChangePlayerDesc = GetChild<UILabel>("ChangePlayer/Desc");
        m_LblPhoneNum = GetChild<UILabel>("ChangePlayer/phone");
        m_ObjChangePlayer = GetChild("ChangePlayer/Submit");
        UIEventListener.Get(m_ObjChangePlayer).onClick += OnClickChangePlayerCode;
        UIButton btnChangePlayer = GetChild<UIButton>("ChangePlayer/BtnSure");
        btnChangePlayer.onClick.Add(new EventDelegate(OnClickChangePlayer));
        UIButton btnChangePlayerCancel = GetChild<UIButton>("ChangePlayer/BtnCancel");
        btnChangePlayerCancel.onClick.Add(new EventDelegate(OnBtnCancel));
        m_LblChangePlayerCoolTime = GetChild<UILabel>("ChangePlayer/Time");

        m_InputChangePhone = GetChild<UIInput>("ChangePhone");
        m_LblChangePhoneDesc = GetChild<UILabel>("ChangePhone/Desc");
        m_LblChangePhoneNum = GetChild<UILabel>("ChangePhone/phone");
        m_ObjChangePhoneSumit = GetChild("ChangePhone/Submit");
        m_ObjChangePhoneArea = GetChild("ChangePhone/nickName");
        UIEventListener.Get(m_ObjChangePhoneSumit).onClick += OnSubmitChangePhoneCode;
        UIButton btnChangePhone = GetChild<UIButton>("ChangePhone/BtnSure");
        btnChangePhone.onClick.Add(new EventDelegate(OnClickChangePhone));
        UIButton btnChangePhoneCancel = GetChild<UIButton>("ChangePhone/BtnCancel");
        btnChangePhoneCancel.onClick.Add(new EventDelegate(OnBtnCancel));
        m_LblChangePhoneTime = GetChild<UILabel>("ChangePhone/Time");
        m_LblChangePhomeNewTime = GetChild<UILabel>("ChangePhone/Time2");

        m_InputChangeName = GetChild<UIInput>("ChangeName");
        m_LblChangeNameDesc = GetChild<UILabel>("ChangeName/Desc");
        UIButton btnChangeName = GetChild<UIButton>("ChangeName/BtnSure");
        btnChangeName.onClick.Add(new EventDelegate(OnClickChangeName));
        UIButton btnChangeNameCancel = GetChild<UIButton>("ChangeName/BtnCancel");
        btnChangeNameCancel.onClick.Add(new EventDelegate(OnBtnCancel));

        m_InputId = GetChild<UIInput>("LogIn2144Id");
        m_InputPwd = GetChild<UIInput>("LogIn2144Id/pwd");
        m_LblId = GetChild<UILabel>("LogIn2144Id/nickName");
        m_LblPwd = GetChild<UILabel>("LogIn2144Id/pwd/nickName");
        m_LblPwdNum = GetChild<UILabel>("LogIn2144Id/pwd/Label");
        UIButton btnLogIn2144Id = GetChild<UIButton>("LogIn2144Id/BtnSure");
        btnLogIn2144Id.onClick.Add(new EventDelegate(OnClickLogInIdSure));
        m_LblLogin = GetChild<UILabel>("LogIn2144Id/BtnSure/Label");

        UIButton BtnCancelLogInIdSure = GetChild<UIButton>("LogIn2144Id/BtnCancel");
        BtnCancelLogInIdSure.onClick.Add(new EventDelegate(OnBtnCancelHandler));

        m_LblRegister = GetChild<UILabel>("LogIn2144Id/BtnCancel/Label");
        m_InputRegisterAccount = GetChild<UIInput>("FormalLogIn2144Id");
        m_InputRegisterPwd = GetChild<UIInput>("FormalLogIn2144Id/pwd");
        m_InputRegisterPwdSure = GetChild<UIInput>("FormalLogIn2144Id/pwdSure");
        GameObject btnReginterAccount = GetChild("FormalLogIn2144Id/BtnSure");
        // Plain assignment, unlike the += used elsewhere, makes OnClickAccountRegister the only
        // click handler on this object.
        UIEventListener.Get(btnReginterAccount).onClick = OnClickAccountRegister;

        m_ObjTopSprite = GetChild("TopSprite");

        m_LblTopLbl = GetChild<UILabel>("TopLbl");
    }

    protected override void OnHide()
    {
        // Drops the same four subscriptions that OnShow adds.
        RemoveLogicEventListener(LogicEventType.State_MobilePhoneBind);
        RemoveLogicEventListener(LogicEventType.State_MobilePhoneModify1);
        RemoveLogicEventListener(LogicEventType.State_MobilePhoneModify2);
        RemoveLogicEventListener(LogicEventType.MobilPhoneHasBind);
    }

    protected override void OnShow()
    {
        // Subscribes while visible to the four server results that move the phone flows forward or
        // close them.
        AddLogicEventListener(LogicEventType.State_MobilePhoneBind);
        AddLogicEventListener(LogicEventType.State_MobilePhoneModify1);
        AddLogicEventListener(LogicEventType.State_MobilePhoneModify2);
        AddLogicEventListener(LogicEventType.MobilPhoneHasBind);
    }

    /// <summary>
    /// Single entry point for both redraws and server results. It first hides every panel and
    /// restores the shared captions and header, so each branch only has to enable what it needs. A
    /// PopInput whose type matches no branch leaves only the header showing.
    /// </summary>
    public override void OnReceiveLogicEvent(EventPackage package)
    {

        m_InputNum.gameObject.SetActive(false);
        m_InputChangePhone.gameObject.SetActive(false);
        m_InputChangePlayer.gameObject.SetActive(false);
        m_InputAddPlayer.gameObject.SetActive(false);
        m_InputChangeName.gameObject.SetActive(false);
        m_InputId.gameObject.SetActive(false);
        m_InputRegisterAccount.gameObject.SetActive(false);
        // The login-type branches overwrite these two button captions; resetting them here keeps
        // another type from showing stale captions.
        m_LblLogin.text = UIHelper.GetLanguageText("SureChange");
        m_LblRegister.text = UIHelper.GetLanguageText("CancelChange");
        m_LblTopLbl.gameObject.SetActive(true);
        m_ObjTopSprite.SetActive(false);

        if (package.EventType == LogicEventType.PopInput)
        {
            object[] list = package.EventObject;
            // EventObject[1] carries the panel type boxed as an int. Other slots depend on the
            // type: a phone number or name in [0], and the login flag in [2] or [3] for the
            // add-player panel.
            type = (InputType)((int)list[1]);
            if (type == InputType.BoundPhone)
            {
                m_InputNum.value = string.Empty;
                m_InputNum.gameObject.SetActive(true);
                // Step 1 asks for the number. Step 2 is reached after OnClickBoundPhone sends the
                // SMS; it asks for the code and shows the accepted number masked.
                if (flow == 1)
                {
                    m_LblArea.gameObject.SetActive(true);
                    m_LblDescBound.gameObject.SetActive(false);
                    m_LblBoundPhoneNum.gameObject.SetActive(false);
                    m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt5");
                    m_LblArea.text = UIHelper.GetLanguageText("Prompt6");
                }
                else if (flow == 2)
                {
                    m_LblArea.gameObject.SetActive(false);
                    m_LblDescBound.gameObject.SetActive(true);
                    m_LblBoundPhoneNum.gameObject.SetActive(true);
                    m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt9");
                    m_LblDescBound.text = UIHelper.GetLanguageText("Prompt10");
                    // GetPhoneNum returns null unless BoundPhoneNum has exactly 11 characters.
                    m_LblBoundPhoneNum.text = GetPhoneNum(BoundPhoneNum);
                }

            }
            else if (type == InputType.ChangePhone)
            {
                m_InputChangePhone.gameObject.SetActive(true);
                m_LblChangePhoneTime.gameObject.SetActive(false);
                m_LblChangePhoneTime.text = string.Empty;
                m_LblChangePhomeNewTime.text = string.Empty;
                // Starts polling the change-phone cooldowns as soon as the panel opens, so a
                // cooldown still running from an earlier request hides Submit at once.
                TimerManager.Instance.AddRealTimerRepeat("UpdateChangePhoneCoolTime", 0.1f, UpdateChangePhoneCoolTime);
                // Step 1 verifies the current number by code, step 2 takes the new number, and
                // step 3 verifies the new number by code.
                if (flow == 1)
                {
                    m_ObjChangePhoneArea.SetActive(false);
                    m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt9");
                    m_LblChangePhoneDesc.text = UIHelper.GetLanguageText("Prompt10");
                    string mobileNum = AccountManager.MobilephoneNum;
                    m_LblChangePhoneNum.text = GetPhoneNum(mobileNum);
                    m_ObjChangePhoneSumit.SetActive(true);
                }
                else if (flow == 2)
                {
                    m_InputChangePhone.value = string.Empty;
                    m_ObjChangePhoneArea.SetActive(true);
                    m_LblChangePhoneNum.text = string.Empty;
                    m_ObjChangePhoneSumit.SetActive(false);
                    m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt7");
                    m_LblChangePhoneDesc.text = UIHelper.GetLanguageText("Prompt8");
                }
                else if (flow == 3)
                {
                    // At step 3 only the new-number countdown label is shown;
                    // UpdateChangePhoneCoolTime fills it from the Modify_New cooldown.
                    m_LblChangePhoneTime.gameObject.SetActive(false);
                    m_LblChangePhomeNewTime.gameObject.SetActive(true);
                    m_InputChangePhone.value = string.Empty;
                    m_ObjChangePhoneSumit.SetActive(true);
                    m_ObjChangePhoneArea.SetActive(false);
                    m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt9");
                    m_LblChangePhoneDesc.text = UIHelper.GetLanguageText("Prompt10");
                    // ChangeNum holds the new number that passed validation at step 2.
                    m_LblChangePhoneNum.text = GetPhoneNum(ChangeNum);
                }
            }
            else if (type == InputType.ChangeName)
            {
                // The rename panel uses the sprite header instead of the text header, so the text
                // assigned to m_LblTopLbl just below stays hidden.
                m_ObjTopSprite.SetActive(true);
                m_LblTopLbl.gameObject.SetActive(false);
                m_InputChangeName.gameObject.SetActive(true);
                m_InputChangeName.value = string.Empty;
                m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt22");
                m_LblChangeNameDesc.text = UIHelper.GetLanguageText("Prompt24");
            }
            else if (type == InputType.AddPlayer)
            {
                m_InputAddPlayer.value = string.Empty;
                objAdd2144Id.SetActive(true);
                m_LblCoolTime.text = string.Empty;
                objAddPlayerSubmit.SetActive(false);
                m_InputAddPlayer.gameObject.SetActive(true);
                // Step 1 reads the login flag from slot [3] and step 2 from slot [2], so a caller
                // must place it in the slot matching the current step.
                if (flow == 1)
                {
                    m_IsLogin = (bool)list[3];
                    // The input's label is placed at x 38 for the number step and at x -42 for the
                    // code step.
                    m_ObjInputLbl.transform.localPosition = new Vector3(38, 1, 0);
                    m_LblCoolTime.gameObject.SetActive(false);
                    m_LblAddPhoneNum.text = string.Empty;
                    m_LblAddPlayerDesc.gameObject.SetActive(false);
                    m_LblAddPlayerArea.gameObject.SetActive(true);
                    m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt5");
                    m_LblAddPlayerArea.text = UIHelper.GetLanguageText("Prompt6");
                }
                else if (flow == 2)
                {
                    // At the code step the 2144id link is hidden. Submit is shown in both login
                    // states; UpdateCoolTime hides it again while the Login cooldown runs.
                    objAdd2144Id.SetActive(false);
                    m_IsLogin = (bool)list[2];
                    if (m_IsLogin)
                    {
                        m_LblCoolTime.gameObject.SetActive(false);
                        objAddPlayerSubmit.SetActive(true);
                    }
                    else
                    {
                        m_LblCoolTime.gameObject.SetActive(false);
                        objAddPlayerSubmit.SetActive(true);
                    }
                    m_ObjInputLbl.transform.localPosition = new Vector3(-42, 1, 0);
                    m_InputAddPlayer.value = string.Empty;
                    m_LblAddPlayerArea.gameObject.SetActive(false);
                    m_LblAddPlayerDesc.gameObject.SetActive(true);
                    m_LblAddPlayerDesc.text = UIHelper.GetLanguageText("Prompt10");
                    m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt9");
                    m_LblAddPhoneNum.text = GetPhoneNum(AddPlayerPgoneNum);
                }

            }
            else if (type == InputType.ChangeMobilePlayer)
            {
                m_ObjChangePlayer.SetActive(true);
                m_LblChangePlayerCoolTime.gameObject.SetActive(false);
                // The phone to switch to comes from slot [0]; the user types only the code here.
                ChangePlayerPhone = (string)list[0];
                m_InputChangePlayer.gameObject.SetActive(true);
                m_InputChangePlayer.value = string.Empty;
                m_LblTopLbl.text = UIHelper.GetLanguageText("Prompt9");
                m_LblChangePlayerDesc.text = UIHelper.GetLanguageText("Prompt10");
                m_LblPhoneNum.text = GetPhoneNum(ChangePlayerPhone);
            }
            else if (type == InputType.Register2144Account)
            {
                // Register2144Account and Login2144Account share one login panel and differ only
                // in button captions. OnClickLogInIdSure and OnBtnCancelHandler tell them apart by
                // type.
                m_InputId.gameObject.SetActive(true);
                m_InputId.value = string.Empty;
                m_InputPwd.value = string.Empty;
                m_LblTopLbl.text = UIHelper.GetLanguageText("Enter2144Id");
                m_LblId.text = UIHelper.GetLanguageText("Prompt26");
                m_LblPwd.text = UIHelper.GetLanguageText("Prompt12");
                m_LblLogin.text = UIHelper.GetLanguageText("LoginAndBind");
                m_LblRegister.text = UIHelper.GetLanguageText("RegisterAndBind2144");
            }
            else if (type == InputType.Login2144Account)
            {
                m_InputId.gameObject.SetActive(true);
                m_InputId.value = string.Empty;
                m_InputPwd.value =string.Empty;
                m_LblTopLbl.text = UIHelper.GetLanguageText("Enter2144Id");
                m_LblId.text = UIHelper.GetLanguageText("Prompt26");
                m_LblPwd.text = UIHelper.GetLanguageText("Prompt12");
                m_LblLogin.text = UIHelper.GetLanguageText("Login2144");
                m_LblRegister.text = UIHelper.GetLanguageText("Register2144");
            }
            else if (type == InputType.ChangeAccountPlayer)
            {
                m_LblPwdNum.text = string.Empty;
                // The account name is prefilled from slot [0], leaving the password to be typed.
                string name = (string)list[0];
                m_InputId.gameObject.SetActive(true);
                m_InputId.value = name;
                m_LblTopLbl.text = UIHelper.GetLanguageText("Enter2144Id");
                m_LblId.text = UIHelper.GetLanguageText("Prompt26");
                m_LblPwd.text = UIHelper.GetLanguageText("Prompt12");
            }
            else if (type == InputType.AccountRegister)
            {
                // Clears all three registration fields; OnClickAccountRegister later compares the
                // two password entries.
                m_InputRegisterAccount.gameObject.SetActive(true);
                m_InputRegisterAccount.value = string.Empty;
                m_InputRegisterPwd.value = string.Empty;
                m_InputRegisterPwdSure.value = string.Empty;
            }
        }
        else if (package.EventType == LogicEventType.State_MobilePhoneBind)
        {
            // Re-enables the bind panel, then BackToBound hides the view and resets flow only if
            // binding succeeded.
            m_InputNum.gameObject.SetActive(true);
            m_IsBound = (bool)package.EventObject[0];
            BackToBound();
        }

        else if (package.EventType == LogicEventType.State_MobilePhoneModify2)
        {
            // Phone change finished. The code raises one more redraw, resets flow to 1 through
            // ChangePhoneSuccess, tells other listeners through ChangePlayerSet and hides.
            LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 2);
            ChangePhoneSuccess();
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChangePlayerSet);
            Hide();
        }
        else if (package.EventType == LogicEventType.State_MobilePhoneModify1)
        {
            // The code sent to the old number was accepted, so step 1 becomes 2 and the re-sent
            // PopInput redraws the panel for entering the new number.
            flow += 1;
            LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 2);
        }
        else if (package.EventType == LogicEventType.MobilPhoneHasBind)
        {
            // On success the bind countdown timer is stopped. Either way flow returns to 1 and a
            // redraw follows.
            bool isOk = (bool)package.EventObject[0];
            if (isOk)
            {
                TimerManager.Instance.Destroy("UpdateBoundCoolTime");
            }
            flow = 1;
            LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 1);
        }
    }

    /// <summary>
    /// Leaves a phone panel for an account panel: it resets flow and hides, then raises PopInput.
    /// The type is 9 when the bind panel's link was clicked and 10 for the add-player link, the
    /// only other one wired to this handler.
    /// </summary>
    private void OnClick2144Id(GameObject obj)
    {
        BackToFlow();
        if (type == InputType.BoundPhone)
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 9);
        }
        else
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 10);
        }

    }
                 
    /// <summary>
    /// Polled every 0.1 s for the add-player panel against the Login cooldown. While requests are
    /// blocked, Submit is hidden and the seconds left are written. With 37 seconds left, for
    /// example, the label reads "37 s", though it is only visible past step 1. Once requests are
    /// allowed, Submit comes back only on a tick where the remaining time reads exactly 0.
    /// </summary>
    void UpdateCoolTime()
    {
        if (GamePlayer.Instance.GetAccountManager().CanRequestSms(MobileRequestCDType.Login) == false)
        {
            if (flow == 1)
            {
                m_LblCoolTime.gameObject.SetActive(false);
            }
            else
            {
                m_LblCoolTime.gameObject.SetActive(true);
            }
            objAddPlayerSubmit.SetActive(false);
            m_LblCoolTime.text = GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Login).ToString() + " s";
        }
        else
        {
            if (GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Login) == 0)
            {
                objAddPlayerSubmit.SetActive(true);
                m_LblCoolTime.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Watches Modify_Old at step 1 and Modify_New at step 3, each with its own time label. At step
    /// 2 it changes nothing, because that step is for typing the new number and its Submit is
    /// hidden.
    /// </summary>
    void UpdateChangePhoneCoolTime()
    {
        if (flow == 1)
        {
            if (GamePlayer.Instance.GetAccountManager().CanRequestSms(MobileRequestCDType.Modify_Old) == false)
            {
                m_ObjChangePhoneSumit.SetActive(false);
                m_LblChangePhoneTime.gameObject.SetActive(true);
                m_LblChangePhoneTime.text = GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Modify_Old).ToString() + " s";
            }
            else
            {
                if (GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Modify_Old) == 0)
                {
                    m_ObjChangePhoneSumit.SetActive(true);
                    m_LblChangePhoneTime.gameObject.SetActive(false);
                }
            }
        }
        else if (flow == 3)
        {
            if (GamePlayer.Instance.GetAccountManager().CanRequestSms(MobileRequestCDType.Modify_New) == false)
            {
                m_ObjChangePhoneSumit.SetActive(false);
                m_LblChangePhomeNewTime.gameObject.SetActive(true);
                m_LblChangePhomeNewTime.text = GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Modify_New).ToString() + " s";
            }
            else
            {
                if (GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Modify_New) == 0)
                {
                    m_ObjChangePhoneSumit.SetActive(true);
                    m_LblChangePhomeNewTime.gameObject.SetActive(false);
                }
            }
        }

    }
    /// <summary>
    /// Toggles only the countdown label. The bind panel has no Submit of its own, because
    /// OnClickBoundPhone sends the SMS itself after checking the Bind cooldown.
    /// </summary>
    void UpdateBoundCoolTime()
    {
        if (GamePlayer.Instance.GetAccountManager().CanRequestSms(MobileRequestCDType.Bind) == false)
        {
            m_LblBoundCoolTime.gameObject.SetActive(true);
            m_LblBoundCoolTime.text = GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Bind).ToString() + " s";
        }
        else
        {
            if (GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Bind) == 0)
            {
                m_LblBoundCoolTime.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Same pattern for the switch-player Submit. It shares the Login cooldown with the add-player
    /// panel, so an SMS sent from either panel blocks both.
    /// </summary>
    void UpdateChangePlayer()
    {
        if (GamePlayer.Instance.GetAccountManager().CanRequestSms(MobileRequestCDType.Login) == false)
        {
            m_ObjChangePlayer.SetActive(false);
            m_LblChangePlayerCoolTime.gameObject.SetActive(true);
            m_LblChangePlayerCoolTime.text = GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Login).ToString() + " s";
        }
        else
        {
            if (GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Login) == 0)
            {
                m_ObjChangePlayer.SetActive(true);
                m_LblChangePlayerCoolTime.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Stamps the Bind cooldown with the server time before sending, so UpdateBoundCoolTime sees
    /// the block on its next tick.
    /// </summary>
    void OnSubmitCode()
    {
        if (BoundPhoneNum.Length == 11)
        {
            GamePlayer.Instance.GetAccountManager().SetRequestTime(MobileRequestCDType.Bind, CommonHelper.ServerTimestamp);
            QTGameSdk.Send2144ReqBindMobile(BoundPhoneNum);
        }
    }
    /// <summary>
    /// Requires the 11-character phone passed in by PopInput. It stamps the Login cooldown, sends
    /// the SMS and starts the countdown timer.
    /// </summary>
    void OnClickChangePlayerCode(GameObject obj)
    {
        if (ChangePlayerPhone.Length == 11)
        {
            GamePlayer.Instance.GetAccountManager().SetRequestTime(MobileRequestCDType.Login, CommonHelper.ServerTimestamp);
            QTGameSdk.Send2144ReqLoginMobilephone(ChangePlayerPhone);
            TimerManager.Instance.AddRealTimerRepeat("UpdateChangePlayerCoolTime", 0.1f, UpdateChangePlayer);
        }
    }
    /// <summary>
    /// When not logged in, the request starts UpdateCoolTime and stamps the Login cooldown. When
    /// logged in, it sends the same SMS request without either, so no countdown appears.
    /// </summary>
    void OnSubmitAddCode(GameObject obj)
    {
        Debuger.Log(AddPlayerPgoneNum);
        if (AddPlayerPgoneNum.Length == 11)
        {
            if (!m_IsLogin)
            {
                TimerManager.Instance.AddRealTimerRepeat("UpdateAddPlayerCoolTime", 0.1f, UpdateCoolTime);
                GamePlayer.Instance.GetAccountManager().SetRequestTime(MobileRequestCDType.Login, CommonHelper.ServerTimestamp);
                QTGameSdk.Send2144ReqLoginMobilephone(AddPlayerPgoneNum);
            }
            else
            {
                QTGameSdk.Send2144ReqLoginMobilephone(AddPlayerPgoneNum);
            }
        }
    }
    /// <summary>
    /// Step 1 sends the code to the current number under Modify_Old, and step 3 sends it to
    /// ChangeNum under Modify_New; step 2 sends nothing.
    /// </summary>
    void OnSubmitChangePhoneCode(GameObject obj)
    {
        if (flow == 1)
        {
            if (AccountManager.MobilephoneNum.Length == 11)
            {
                TimerManager.Instance.AddRealTimerRepeat("UpdateChangePhoneCoolTime", 0.1f, UpdateChangePhoneCoolTime);
                GamePlayer.Instance.GetAccountManager().SetRequestTime(MobileRequestCDType.Modify_Old, CommonHelper.ServerTimestamp);
                QTGameSdk.Send2144ModifyMobilephone(AccountManager.MobilephoneNum);
            }
        }
        else if (flow == 3)
        {
            if (ChangeNum.Length == 11)
            {
                TimerManager.Instance.AddRealTimerRepeat("UpdateChangePhoneCoolTime", 0.1f, UpdateChangePhoneCoolTime);
                GamePlayer.Instance.GetAccountManager().SetRequestTime(MobileRequestCDType.Modify_New, CommonHelper.ServerTimestamp);
                QTGameSdk.Send2144ModifyMobilephone(ChangeNum);
            }
        }
    }
    /// <summary>
    /// Masks the middle four digits of an 11-character number. For "12345678901", Remove(3, 4)
    /// drops "4567", leaving "1238901", and Insert(3, "****") gives "123****8901". Any other length
    /// returns null.
    /// </summary>
    string GetPhoneNum(string phone)
    {
        if (phone.Length == 11)
        {
            string tempPhone = phone.Remove(3, 4);
            string phoneNum = tempPhone.Insert(3, "****");
            return phoneNum;
        }
        return null;
    }
    /// <summary>
    /// Accepts only a six-character code for binding; any other length, including empty, shows
    /// CodeNotEmpty as a float.
    /// </summary>
    void OnSureMobileCheck()
    {

        string strCode = m_InputNum.value;
        if (!string.IsNullOrEmpty(strCode) && strCode.Length == 6)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().RequestBindMobileNum(strCode);
        }
        else
        {
            PopUIManager.Instance.ShowFloat("CodeNotEmpty");
        }
    }

    /// <summary>
    /// A six-character code goes to ReqLoginMobilephone when not logged in and to
    /// ReqLoginMobilePhone2 when logged in. Other lengths return with no message.
    /// </summary>
    void OnSureAddCheck()
    {
        string strCode = m_InputAddPlayer.value;
        if (!string.IsNullOrEmpty(strCode) && strCode.Length == 6)
        {
            if (!m_IsLogin)
            {
                NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqLoginMobilephone(strCode);
            }
            else
            {
                NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqLoginMobilePhone2(strCode);
            }
        }
    }

    /// <summary>
    /// A six-character code is sent. An empty one shows CodeNotEmpty as a mask, and any other
    /// length returns with no message. Steps 1 and 3 both end here.
    /// </summary>
    void OnSureChangePhoneNum()
    {
        string strCode = m_InputChangePhone.value;
        if (strCode.Length == 6)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqModifyMobilephoneNum(strCode);
        }
        else if (string.IsNullOrEmpty(strCode))
        {
            PopUIManager.Instance.ShowMask("CodeNotEmpty");
        }
    }

    /// <summary>
    /// Switch-player code: it must have six characters and goes to the same ReqLoginMobilephone
    /// request that the add-player path uses when not logged in.
    /// </summary>
    void OnSureChangePlayer()
    {
        string strCode = m_InputChangePlayer.value;
        if (!string.IsNullOrEmpty(strCode) && strCode.Length == 6)
        {
            NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqLoginMobilephone(strCode);
        }
    }

    /// <summary>
    /// Called once the change is done, so the next change-phone panel starts at step 1.
    /// </summary>
    void ChangePhoneSuccess()
    {
        flow = 1;
        Hide();
    }

    /// <summary>
    /// After a failed bind, flow keeps its current step, so a later BoundPhone redraw returns to
    /// code entry.
    /// </summary>
    void BackToBound()
    {
        if (m_IsBound)
        {
            flow = 1;
        }
        Hide();
    }

    /// <summary>
    /// Used before jumping to an account panel, so the phone panel starts over next time.
    /// </summary>
    void BackToFlow()
    {
        flow = 1;
        Hide();
    }

    /// <summary>
    /// Step 1 validates the number and sends the SMS; any later step submits the code through
    /// OnSureMobileCheck. A number passes only if it has exactly 11 characters and matches the
    /// pattern, and the SMS is sent only once the Bind cooldown is spent.
    /// </summary>
    void OnClickBoundPhone()
    {
        if (flow < 2)
        {
            if (flow == 1)
            {
                if (m_InputNum.value.Length < 11 || m_InputNum.value.Length > 11)
                {
                    PopUIManager.Instance.ShowMask("EnterRightPhoneNum");
                }
                else
                {
                    // The cooldown is checked before the number is stored, so a blocked attempt
                    // leaves BoundPhoneNum unchanged and shows TimeNotCool.
                    if (GamePlayer.Instance.GetAccountManager().GetRequestTime(MobileRequestCDType.Bind) <= 0)
                    {
                        BoundPhoneNum = m_InputNum.value;
                        if (BoundPhoneNum.Length == 11)
                        {
                            // The pattern is "1", then one of 3, 4, 5, 7, 8 or 9, then nine
                            // digits, 11 characters in all. A number starting "12" or "16" is
                            // rejected even at the right length.
                            if (Regex.IsMatch(BoundPhoneNum, @"^[1][345789]\d{9}$"))
                            {
                                // flow is advanced before the redraw below, so it draws the code
                                // step. On a pattern mismatch flow stays at 1, and the same redraw
                                // clears the typed number.
                                flow += 1;
                                OnSubmitCode();
                                TimerManager.Instance.AddRealTimerRepeat("UpdateBoundCoolTime", 0.1f, UpdateBoundCoolTime);
                            }
                            else
                            {
                                PopUIManager.Instance.ShowMask("EnterRightPhoneNum");
                            }
                        }
                        LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 1);
                    }
                    else
                    {
                        PopUIManager.Instance.ShowFloat("TimeNotCool");
                    }

                }
            }
        }
        else
        {
            OnSureMobileCheck();
        }
    }

    /// <summary>
    /// Login-panel confirm button: it records the choice and resets flow, then needs both name and
    /// password. The values are saved in statics so later callbacks can reuse them.
    /// </summary>
    void OnClickLogInIdSure()
    {
        m_Change2144 = 1;
        flow = 1;
        if (!string.IsNullOrEmpty(m_InputId.value) && !string.IsNullOrEmpty(m_InputPwd.value))
        {
            m_UserName = m_InputId.value;
            m_2144Pwd = m_InputPwd.value;

            if (!m_IsLogin)
            {
                // Not logged in: Register2144Account binds the typed account and any other type
                // logs in with it; both hide the view.
                if (type == InputType.Register2144Account)
                {
                    NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqBindAccount(m_InputId.value, m_InputPwd.value);
                    Hide();
                }
                else
                {
                    NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqLoginByAccount(m_InputId.value, m_InputPwd.value);
                    Hide();
                }
            }
            else
            {
                // Logged in: this uses ReqLoginByAccount2 and leaves the panel open.
                NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqLoginByAccount2(m_InputId.value, m_InputPwd.value);
            }
        }
        else
        {
            PopUIManager.Instance.ShowMask("NameAndPwdNotNull");
        }
    }

    /// <summary>
    /// Checks run in order: empty, then filtered words, then length; the first failure shows its
    /// message and stops. Only a name passing all three is sent, after which the view hides.
    /// </summary>
    void OnClickChangeName()
    {
        flow = 1;
        string nickName = m_InputChangeName.value;
        if (string.IsNullOrEmpty(nickName))
        {
            PopUIManager.Instance.ShowMask("NameNotNull");
            return;
        }
        // IsMatch and IsValidString take nickName by ref, so the name finally sent is whatever
        // these checks leave in it.
        if(DataManager.Instance.FilterWordContainer.IsMatch(ref nickName))
        {
            PopUIManager.Instance.ShowMask("RoleNameInvalid");
            return;
        }
        // 12 is the limit passed to IsValidString; failing it shows NickNameTooLong.
        if (!CommonHelper.IsValidString(ref nickName, 12))
        {
            PopUIManager.Instance.ShowMask("NickNameTooLong");
            return;
        }
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendModifyName(nickName);
        Hide();
    }

    /// <summary>
    /// Step 1 validates the number and moves to step 2; any later step submits the code through
    /// OnSureAddCheck. The number must be exactly 11 characters and match the same pattern as the
    /// bind panel.
    /// </summary>
    void OnClickAddPlayer()
    {
        if (flow < 2)
        {
            if (flow == 1)
            {
                if (m_InputAddPlayer.value.Length < 11 || m_InputAddPlayer.value.Length > 11)
                {
                    PopUIManager.Instance.ShowMask(UIHelper.GetLanguageText("EnterRightPhoneNum"));
                }
                else
                {
                    AddPlayerPgoneNum = m_InputAddPlayer.value;
                    if (Regex.IsMatch(AddPlayerPgoneNum, @"^[1][345789]\d{9}$"))
                    {
                        if (m_IsLogin == false)
                        {
                            // A user who is not logged in may not add the number already on the
                            // current account.
                            if (m_InputAddPlayer.value == AccountManager.MobilephoneNum)
                            {
                                PopUIManager.Instance.ShowMask("Prompt8");
                                return;
                            }
                        }
                        flow += 1;
                        // flow is raised first so the redraw shows the code step, and m_IsLogin is
                        // passed along so that step keeps the same login state.
                        LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 7, m_IsLogin);
                    }
                    else
                    {
                        PopUIManager.Instance.ShowMask("EnterRightPhoneNum");
                    }


                }


            }
        }
        else
        {
            OnSureAddCheck();
        }
    }
    void OnClickChangePlayer()
    {
        OnSureChangePlayer();
    }
    /// <summary>
    /// Step 1 submits the code sent to the old number, and step 2 validates the new number. Step 3,
    /// the only other value reached here, submits the code sent to the new number.
    /// </summary>
    void OnClickChangePhone()
    {


        if (flow < 3)
        {
            if (flow == 1)
            {
                // At step 1 the input holds the code for the old number; it sits in ChangeNum
                // until step 2 overwrites it with the new number.
                ChangeNum = m_InputChangePhone.value;
                OnSureChangePhoneNum();
            }
            else if (flow == 2)
            {
                if (m_InputChangePhone.value.Length < 11 || m_InputChangePhone.value.Length > 11)
                {
                    PopUIManager.Instance.ShowMask("EnterRightPhoneNum");
                }
                else
                {
                    ChangeNum = m_InputChangePhone.value;
                    if (Regex.IsMatch(ChangeNum, @"^[1][345789]\d{9}$"))
                    {
                        // The new number must differ from the one already bound.
                        if (ChangeNum == AccountManager.MobilephoneNum)
                        {
                            PopUIManager.Instance.ShowMask(UIHelper.GetLanguageText("Prompt8"));
                            return;
                        }
                        // The step becomes 3, and the redraw shows the new number masked along
                        // with Submit for its code.
                        flow += 1;
                        LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 2);
                    }
                    else
                    {
                        PopUIManager.Instance.ShowMask("EnterRightPhoneNum");
                    }
                }


            }
        }
        else
        {
            OnSureChangePhoneNum();
        }
    }

    void OnBtnCancelAdd()
    {
        if (flow == 1)
        {
            Hide();
        }
        else
        {

            flow--;
            if (flow == 1)
            {
                PopUIManager.Instance.ShowInput(" ", " ", null, 7);
            }

        }
    }

    /// <summary>
    /// Shared Cancel for the phone and rename panels. It acts only when not logged in: it stops the
    /// add-player countdown, resets flow and hides. When logged in, the click does nothing.
    /// </summary>
    void OnBtnCancel()
    {
        if (!m_IsLogin)
        {
            TimerManager.Instance.Destroy("UpdateAddPlayerCoolTime");
            flow = 1;
            Hide();
        }
    }

    /// <summary>
    /// Second button of the login panel, whose caption depends on type. For Register2144Account
    /// when not logged in, it binds with the typed name and password just as the first button does.
    /// For ChangeAccountPlayer it only hides. Every other case, including any logged-in one, raises
    /// PopInput with type 12.
    /// </summary>
    void OnBtnCancelHandler()
    {
        m_Change2144 = 2;
        flow = 1;
        if (!m_IsLogin)
        {
            if (type == InputType.Register2144Account)
            {
                if (!string.IsNullOrEmpty(m_InputId.value) && !string.IsNullOrEmpty(m_InputPwd.value))
                {
                    NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqBindAccount(m_InputId.value, m_InputPwd.value);
                    Hide();
                }
                else
                {
                    PopUIManager.Instance.ShowMask("NameAndPwdNotNull");
                }
            }
            else if (type == InputType.ChangeAccountPlayer)
            {
                Hide();
            }
            else
            {
                LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 12);
            }
        }
        else
        {
            LogicEventDispatcher.Instance.SendLogicEventForce<InputPopView>(LogicEventType.PopInput, null, 12);
        }
    }

    /// <summary>
    /// The two password entries must both be non-empty and equal before anything is sent. When
    /// logged in, the request goes out as ReqFormalBindAccount2 and the panel stays open.
    /// </summary>
    void OnClickAccountRegister(GameObject obj)
    {
        string pwdFirst = m_InputRegisterPwd.value;
        string pwdSecend = m_InputRegisterPwdSure.value;
        if (!string.IsNullOrEmpty(pwdFirst) && !string.IsNullOrEmpty(pwdSecend))
        {
            if (pwdFirst == pwdSecend)
            {
                if (!m_IsLogin)
                {
                    // The bind request depends on the current login way: Account uses
                    // ReqBindAccount, and any other way uses ReqFormalBindAccount.
                    ELoginWay loginType = GamePlayer.Instance.GetAccountManager().GetLoginWay();
                    if (loginType == ELoginWay.Account)
                    {
                        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqBindAccount(m_InputRegisterAccount.value, pwdFirst);
                    }
                    else
                    {
                        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqFormalBindAccount(m_InputRegisterAccount.value, pwdFirst);
                    }
                    Hide();
                }
                else
                {
                    NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqFormalBindAccount2(m_InputRegisterAccount.value, pwdFirst);
                }
            }
            else
            {
                PopUIManager.Instance.ShowMask("TwicePwdNotIdentical");
            }
        }
        else
        {
            PopUIManager.Instance.ShowMask("NameAndPwdNotNull");
        }
    }

    void OnClickClose(GameObject obj)
    {
        // Same rule as OnBtnCancel: closing works only when not logged in.
        if (!m_IsLogin)
        {
            TimerManager.Instance.Destroy("UpdateAddPlayerCoolTime");
            flow = 1;
            Hide();
        }
    }

    /// <summary>
    /// Reports Hide to the caller even when OnBtnCancel did nothing because the player is logged
    /// in.
    /// </summary>
    public override EscapeState OnEscape()
    {
        OnBtnCancel();
        return EscapeState.Hide;
    }

    //UI Elements
    private GameObject m_ObjTopSprite;
    /// <summary>
    /// Header shared by all panels: the text label for most of them, swapped for the sprite on the
    /// rename panel.
    /// </summary>
    private UILabel m_LblTopLbl;

    //绑定手机
    private UILabel m_LblArea;
    private UIInput m_InputNum;
    private UILabel m_LblDescBound;
    private UILabel m_LblBoundPhoneNum;
    /// <summary>
    /// Number accepted at bind step 1; OnSubmitCode sends the SMS to it and step 2 shows it masked.
    /// </summary>
    private string BoundPhoneNum;
    private UILabel m_LblBoundCoolTime;

    //添加账户
    private UILabel m_LblAddPhoneNum;
    private UIInput m_InputAddPlayer;
    private UILabel m_LblAddPlayerArea;
    private UILabel m_LblAddPlayerDesc;
    private GameObject objAddPlayerSubmit;
    private UILabel m_LblCoolTime;
    /// <summary>
    /// Number accepted at add-player step 1; OnSubmitAddCode requests the SMS for it and step 2
    /// shows it masked.
    /// </summary>
    private string AddPlayerPgoneNum;
    private UILabel m_LblLogin;
    private UILabel m_LblRegister;
    private GameObject m_ObjInputLbl;
    /// <summary>
    /// Login flag taken from PopInput for the add-player panel. It also gates the shared cancel and
    /// close handlers and selects the requests made by the login and registration buttons.
    /// </summary>
    private bool m_IsLogin;
    private GameObject objAdd2144Id;


    //替换账户
    private UILabel m_LblChangePlayerDesc;
    private UILabel m_LblPhoneNum;
    private UIInput m_InputChangePlayer;
    /// <summary>
    /// Target phone for switching players, taken from slot [0] of PopInput.
    /// </summary>
    private string ChangePlayerPhone;
    private UILabel m_LblChangePlayerCoolTime;
    private GameObject m_ObjChangePlayer;

    //Change Phone
    private UIInput m_InputChangePhone;
    private UILabel m_LblChangePhoneDesc;
    private UILabel m_LblChangePhoneNum;
    private GameObject m_ObjChangePhoneSumit;
    private GameObject m_ObjChangePhoneArea;
    /// <summary>
    /// Holds the code at change-phone step 1, then the validated new number from step 2 on.
    /// </summary>
    private string ChangeNum;
    private UILabel m_LblChangePhoneTime;
    private UILabel m_LblChangePhomeNewTime;

    //change name
    private UIInput m_InputChangeName;
    private UILabel m_LblChangeNameDesc;

    private UIInput m_InputId;
    private UIInput m_InputPwd;
    private UILabel m_LblId;
    private UILabel m_LblPwd;
    private UILabel m_LblPwdNum;


    //Account Register
    private UIInput m_InputRegisterAccount;
    private UIInput m_InputRegisterPwd;
    private UIInput m_InputRegisterPwdSure;

    /// <summary>
    /// Static callbacks whose args are not read. Each copies the pending token and uid into
    /// GamePlayer, records the account with Add2144Account and restarts with ResetGame. This one
    /// also sets AccountTemp from m_UserName, which the register variants below read without
    /// setting.
    /// </summary>
    public static void OnSureLogin(params object[] args)
    {
        GamePlayer.LoginToken = m_LoginToken;
        GamePlayer.ClientUniqueUserId = m_LoginUid;
        AccountManager.AccountTemp = m_UserName;
        AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, AccountManager.AccountTemp);
        GameMain.Instance.ResetGame();

    }
    /// <summary>
    /// Same body as OnSureChangeLoginRegister2: it records the account under the AccountTemp
    /// already set elsewhere.
    /// </summary>
    public static void OnSureChangeLoginRegister(params object[] args)
    {
        GamePlayer.LoginToken = m_LoginToken;
        GamePlayer.ClientUniqueUserId = m_LoginUid;
        AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, AccountManager.AccountTemp);
        GameMain.Instance.ResetGame();
    }
    public static void OnSureChangeLoginRegister2(params object[] args)
    {
        GamePlayer.LoginToken = m_LoginToken;
        GamePlayer.ClientUniqueUserId = m_LoginUid;
        AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, AccountManager.AccountTemp);
        GameMain.Instance.ResetGame();

    }
    /// <summary>
    /// Caches m_LoginUid as the guest id instead of assigning ClientUniqueUserId, so the account
    /// record uses the current id. It then binds with the saved name and password rather than
    /// restarting.
    /// </summary>
    public static void OnSureChangeLogin(params object[] args)
    {
        GamePlayer.LoginToken = m_LoginToken;
        PlayerPrefsManager.Instance.CacheUniqueGuestId(m_LoginUid);
        AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId,GamePlayer.LoginToken,AccountManager.AccountTemp);
        NetLogicManager.Instance.GetNetLogic<LoginNetLogic>().ReqBindAccount(m_UserName, m_2144Pwd);

    }
    /// <summary>
    /// Same guest-id caching as OnSureChangeLogin, but it restarts the game instead of binding.
    /// </summary>
    public static void OnSureChangeLoginFormal(params object[] args)
    {
        GamePlayer.LoginToken = m_LoginToken;
        PlayerPrefsManager.Instance.CacheUniqueGuestId(m_LoginUid);
        AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, AccountManager.AccountTemp);
        GameMain.Instance.ResetGame();
    }
    /// <summary>
    /// Records m_PhoneNum as a mobile account, passing false, and restarts. OnSureCreatPhone below
    /// has the same body.
    /// </summary>
    public static void OnSureCreatTourist(params object[] args)
    {
        GamePlayer.ClientUniqueUserId = m_LoginUid;
        GamePlayer.LoginToken = m_LoginToken;
        AccountManager.Add2144MobileAccount(m_PhoneNum, false);
        GameMain.Instance.ResetGame();
    }
    public static void OnSureCreatPhone(params object[] args)
    {
        GamePlayer.ClientUniqueUserId = m_LoginUid;
        GamePlayer.LoginToken = m_LoginToken;
        AccountManager.Add2144MobileAccount(m_PhoneNum, false);
        GameMain.Instance.ResetGame();
    }
}
