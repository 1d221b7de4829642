/*
 * Lets the player type an account id in settings and restart the game under it; an empty input
 * shows a prompt instead.
 */
using UnityEngine;

/// <summary>
/// 设置界面——账号登录
/// </summary>
public class SettingAccountLoginGroup : IGroup
{
    private UIInput m_InputAccount;

    protected override void Init()
    {
        m_InputAccount = this.GetChild<UIInput>("InputAccount");

        UIButton btnLogin = this.GetChild<UIButton>("BtnLogin");
        EventDelegate.Add(btnLogin.onClick, OnLoginHandler);
    }

    private void OnLoginHandler()
    {
        if (string.IsNullOrEmpty(m_InputAccount.value))
        {
            PopUIManager.Instance.ShowMask("PleaseInputAccount");
            return;
        }

        // The new id is stored before ResetGame so the restarted game uses it.
        GamePlayer.ClientUniqueUserId = m_InputAccount.value;
        GameMain.Instance.ResetGame();
    }
}
