/*
 * Runs the horn chat tab: it shows the player's horn count and sends the typed text as a horn
 * message. A send passes three checks in order: horn count above zero, then the chat interval,
 * then non-empty input. The text is then word-filtered, UTF-8 encoded and sent with the player's
 * id, name, icon, level and region.
 */
using UnityEngine;
using System.Text;

public class ChatHornGroup : IGroup
{
    private UIInput m_Input1;
    private UIButton m_BtnSend1;
    private UILabel m_LblQuantity;
    private UIScrollView m_Scroll;
    private UIGrid m_Grid;
    private ChatView m_Parent;
    /// <summary>
    /// Time.time of the last send; because it starts at 0, the first send is refused until
    /// Time.time reaches MaxChatInterval.
    /// </summary>
    private float m_LastChatTime = 0f;

    protected override void Init(IControlContiner ownerContainer)
    {
        m_Parent = ownerContainer as ChatView;

        m_Input1 = UIHelper.GetChild<UIInput>(m_UIGameObj, "Input1");

        m_BtnSend1 = UIHelper.GetChild<UIButton>(m_UIGameObj, "Btn_Send1");
        EventDelegate.Add(m_BtnSend1.onClick, OnBtnSendClick);

        m_LblQuantity = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Quantity");

        m_Scroll = UIHelper.GetChild<UIScrollView>(m_UIGameObj, "Scroll View");
        m_Grid = UIHelper.GetChild<UIGrid>(m_UIGameObj, "Scroll View/Grid");
        m_Grid.onCustomSort = m_Parent.SortByTime;
    }

    protected override void OnShow()
    {
        m_Parent.m_Scroll = m_Scroll;
        m_Parent.m_Grid = m_Grid;
        Update();
    }

    public void Update()
    {
        m_LblQuantity.text = GamePlayer.Instance.GetItemManager().GetHornNum().ToString();
    }

    private void OnBtnSendClick()
    {
        if (GamePlayer.Instance.GetItemManager().GetHornNum() <= 0)
        {
            PopUIManager.Instance.ShowMask("NotHorn");
            return;
        }

        if (!CheckChatTimeLimit())
        {
            return;
        }

        if (!string.IsNullOrEmpty(m_Input1.value))
        {
            // Only a send that passes every check restarts the interval; refused or empty attempts
            // leave it unchanged.
            m_LastChatTime = Time.time;

            string text = m_Input1.value;
            // ReplaceWord rewrites text through ref, so the filtered string is what gets encoded.
            DataManager.Instance.FilterWordContainer.ReplaceWord(ref text);
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendChatMessage(ChatType.HornType, GamePlayer.Instance.Uid,
                    GamePlayer.Instance.Name, GamePlayer.Instance.IconUrl, MsgType.TextType, bytes, GamePlayer.Instance.Lv, GamePlayer.Instance.Region);

            m_Input1.value = string.Empty;
        }
        else
        {
            return;
        }
    }

    private bool CheckChatTimeLimit()
    {
        // Example: interval 10, last send at 100, now 103.4 gives cur 3.4, so the float message
        // gets 10 and CeilToInt(6.6) = 7 seconds left.
        float cur = Time.time - m_LastChatTime;
        if (cur < GamePlayer.Instance.GetChatManager.MaxChatInterval)
        {
            int time = Mathf.CeilToInt(GamePlayer.Instance.GetChatManager.MaxChatInterval - cur);
            PopUIManager.Instance.ShowFloat("ChatTimeLimit", GamePlayer.Instance.GetChatManager.MaxChatInterval, time);
            return false;
        }
        return true;
    }
}
