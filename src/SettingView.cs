/*
 * Settings window whose three tabs (the toggles named a, b and c) switch between the account
 * group, the settings group and the gift-code group. Each toggle's onChange runs OnClickToggle,
 * which shows the chosen group and hides the other two. OnShow re-registers the current account,
 * shows the gift-code tab only when its flag is set, and forces tab a on. OnHide clears that
 * selection so that the next OnShow raises onChange again.
 */
using UnityEngine;

public class SettingView : IView {
    private SettingPlayerView   m_SettingPlayer;
    private SettingSetView      m_SettingSet;
    private SettingGiftGroup    m_SettingGift;
    private SettingAccountLoginGroup m_InternalAccountLogin;
    private UIToggle            m_ToggleInforma;
    private UIToggle            m_ToggleSetting;
    private UIToggle            m_ToggleGiftExchange;
    private bool                m_IsFirst=true;

    public SettingView()
        : base(){
    }

    protected override void Init() {
        base.m_Layer = UILayer.Layer1;
        this.m_StackMode = StackMode.OverMain;

        GameObject informaParent = this.GetChild("informa");
        m_SettingPlayer = this.CreateGroup<SettingPlayerView>(this, informaParent);

        GameObject internalAccountLoginParent = this.GetChild("AccountLogin");
        m_InternalAccountLogin = this.CreateGroup<SettingAccountLoginGroup>(internalAccountLoginParent);
        
        GameObject settingParent = this.GetChild("setting");
        m_SettingSet = this.CreateGroup<SettingSetView>(this, settingParent);
        
        UIButton btnClose = this.GetChild<UIButton>("BtnClose");
        EventDelegate.Add(btnClose.onClick, this.CloseView);

        GameObject btnBound = GetChild("informa/bottom/Right/btnBound");
        UIEventListener.Get(btnBound).onClick += this.OnClickBind;

        m_ToggleInforma = this.GetChild<UIToggle>("Top/select/a");
        EventDelegate.Add(m_ToggleInforma.onChange, this.OnClickToggle);
        m_ToggleSetting = this.GetChild<UIToggle>("Top/select/b");
        EventDelegate.Add(m_ToggleSetting.onChange, this.OnClickToggle);
        m_ToggleGiftExchange = this.GetChild<UIToggle>("Top/select/c");
        EventDelegate.Add(m_ToggleGiftExchange.onChange,this.OnClickToggle);

        GameObject giftExchange = GetChild("GiftExchange");
        m_SettingGift = this.CreateGroup<SettingGiftGroup>(giftExchange);
    }

    protected override void OnShow() {
        // Mobile logins re-add the stored phone number. Account logins re-add the user id, token
        // and stored account name, but only when that name is non-empty. Other login ways register
        // nothing here.
        if (GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Mobile) {
            AccountManager.Add2144MobileAccount(AccountManager.MobilephoneNum, false);
        }
        else if(GamePlayer.Instance.GetAccountManager().GetLoginWay()==ELoginWay.Account && !string.IsNullOrEmpty(AccountManager.AccountTemp)){
            AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken,AccountManager.AccountTemp);
        }
            
        m_ToggleGiftExchange.gameObject.SetActive(IOSFunctionManager.Instance.IsOpenGiftCode);
        // Forcing tab a on runs OnClickToggle, so every show opens on the account tab with the
        // settings and gift groups hidden.
        m_ToggleInforma.value = true;
    }

    protected override void OnHide() {
        // 重新打开时还是会自动选中，所以，加个
        m_ToggleInforma.optionCanBeNone = true;
        // A grouped UIToggle ignores being set to false while optionCanBeNone is false, so the
        // flag is lifted just for this reset. Without the reset, OnShow would assign true to a
        // toggle that is already true, no onChange would fire, and the tabs would not be set up.
        m_ToggleInforma.value = false;
        m_ToggleInforma.optionCanBeNone = false;
        
    }

    public override EscapeState OnEscape() {
        this.Hide();
        return EscapeState.Hide;
    }

    private void OnClickToggle() {
        // onChange fires for the toggle being turned off as well as for the one being turned on.
        // Returning on the off one means each tab switch is handled once.
        if (!UIToggle.current.value) {
            return;
        }

        // The first selection, the one forced by the first OnShow, plays no page sound. m_IsFirst
        // is never set back to true here, so every later selection plays it.
        if (!m_IsFirst) {
            AudioManager.Instance.Play2DSound("page");
            
        }
        string name = UIToggle.current.name;
        if (name == "a") {
            ShowAccountSetting(true);
            this.m_SettingSet.Hide();
            this.m_SettingGift.Hide();
        }
        else if (name == "b") {
            m_SettingSet.Show();
            ShowAccountSetting(false);
            this.m_SettingGift.Hide();
        }
        else if (name == "c") {
            m_SettingGift.Show();
            ShowAccountSetting(false);
            this.m_SettingSet.Hide();
        }
        m_IsFirst = false;
    }
 
    private void OnClickBind(GameObject obj) {
        PopUIManager.Instance.ShowInput(" ", " ", null,
            1, false, null);
    }

    /// <summary>
    /// In the None (test server) SDK environment the player group stays hidden and the internal
    /// login group takes the account tab instead.
    /// </summary>
    private void ShowAccountSetting(bool enabled) {
        if (CommonDefine.SDKEnvironment == SDK_ENVIRONMENT.None)
        {
            m_SettingPlayer.Hide();
            m_InternalAccountLogin.SetEnabled(enabled);
        }
        else
        {
            m_SettingPlayer.SetEnabled(enabled);
        }
        
    }

    private void CloseView() {
        this.Hide();
    }

    protected override void OnDestroy() {
        m_SettingPlayer.Destroy();
    }
}
