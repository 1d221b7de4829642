/*
 * Lets the player submit a gift code to the server and turns the string reply into a popup
 * message. Init wires the exchange button, OnShow clears the input whenever the group appears, and
 * the click handler rejects empty input or a click within one second of the last sent request
 * before calling HttpServer.
 */
using UnityEngine;

public class SettingGiftGroup : IGroup
{
    UIInput m_InputCode;

    /// <summary>
    /// Starts at zero, so a click in the first second after startup is refused as busy.
    /// </summary>
    float m_LastExchangeTime = 0;

    public SettingGiftGroup()
    {
    }

    protected override void Init()
    {
        m_InputCode = GetChild<UIInput>("Input");
        UIButton btn = GetChild<UIButton>("Btn_Exchange");
        EventDelegate.Add(btn.onClick, OnBtnExchangeClick);
    }

    protected override void OnShow()
    {
        m_InputCode.value = string.Empty;
    }

    void OnBtnExchangeClick()
    {
        if (string.IsNullOrEmpty(m_InputCode.value))
        {
            PopUIManager.Instance.ShowMask("GiftCodeUnValid");
            return;
        }
        // For example, a click at 5.4s after a request sent at 5.0s is refused.
        if (Time.realtimeSinceStartup - m_LastExchangeTime < 1.0f)
        {
            PopUIManager.Instance.ShowMask("OperateBusy");
            return;
        }
        m_LastExchangeTime = Time.realtimeSinceStartup;
        HttpServer.Instance.SendGiftExchange(m_InputCode.value, OnGiftExchangeCallBack);
    }

    void OnGiftExchangeCallBack(string arg)
    {
        // A null or empty reply shows no message and leaves the input unchanged.
        if (string.IsNullOrEmpty(arg))
            return;

        Debuger.Log("OnGiftCallBack: " + arg);
        // Only "ok" clears the field; a reply not matched below shows nothing.
        if (arg == "ok" && m_InputCode != null)
        {
            m_InputCode.value = string.Empty;
        }
        else if (arg == "0")
        {
            PopUIManager.Instance.ShowMask("GiftCodeUsed");
        }
        else if (arg == "-1")
        {
            PopUIManager.Instance.ShowMask("GiftCodeNotExist");
        }
        else if (arg == "-2")
        {
            PopUIManager.Instance.ShowMask("GiftCodeDateOut");
        }
        else if (arg == "-3")
        {
            PopUIManager.Instance.ShowMask("GiftHasGet");
        }
        else if (arg == "-4")
        {
            PopUIManager.Instance.ShowMask("GiftHasNoMore");
        }
        else if (arg == "no")
        {
            PopUIManager.Instance.ShowMask("GiftGetFailed");
        }
    }
}
