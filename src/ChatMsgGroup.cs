/*
 * Fills one chat-message row from a ChatData record and lets the player open another sender's
 * profile by clicking the icon. Init must run first because it caches the child widgets that
 * Update writes to. Update also stores the sender uid that the click handler reads later.
 */
using UnityEngine;

public class ChatMsgGroup : IGroup
{
    private UITexture m_PlayerIcon;
    private UISprite m_Sprite;
    private UILabel m_LblName;
    private UILabel m_LblConent;
    private UILabel m_LblTime;
    private UISprite m_SpMen;
    private UISprite m_SpWomen;

    private string m_Uid;


    protected override void Init()
    {
        m_PlayerIcon = UIHelper.GetChild<UITexture>(m_UIGameObj, "PlayerIcon");
        // The click handler reads m_Uid, so it acts on whichever message Update last wrote into
        // this row.
        UIEventListener.Get(m_PlayerIcon.gameObject).onClick = OnPlayerIconClick;

        m_Sprite = UIHelper.GetChild<UISprite>(m_UIGameObj, "Sprite/Sprite");
        m_LblName = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Name");
        m_LblConent = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Conent");
        m_LblTime = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Time");
        m_SpMen = UIHelper.GetChild<UISprite>(m_UIGameObj, "Sex/Men");
        m_SpWomen = UIHelper.GetChild<UISprite>(m_UIGameObj, "Sex/Women");
    }

    public void SetParent(UIGrid grid)
    {
        m_UIGameObj.transform.parent = grid.transform;
    }

    public void Update(netData.ChatData data)
    {
        m_Uid = data.uid;
        // The row's object name becomes the message timestamp; ChatView.SortByTime orders rows by
        // this name.
        m_UIGameObj.name = data.atTime.ToString();
        // Horn messages show the raw text with no changes to m_Sprite. Other text messages enable
        // m_Sprite and get five leading spaces. Audio messages disable it and get no padding.
        if (data.type == (int)ChatType.HornType)
        {
            m_LblConent.text = System.Text.Encoding.UTF8.GetString(data.msg);
        }
        else
        {
            if (data.msgType == (int)MsgType.AudioType)
            {
                m_Sprite.enabled = false;
                m_LblConent.text = System.Text.Encoding.UTF8.GetString(data.msg);
            }
            else
            {
                m_Sprite.enabled = true;
                m_LblConent.text = "     " + System.Text.Encoding.UTF8.GetString(data.msg);
            }
        }

        // A sex of 0 hides both icons, Sex.Men shows the men icon, and any other value shows the
        // women icon.
        if (data.sex == 0)
        {
            m_SpWomen.gameObject.SetActive(false);
            m_SpMen.gameObject.SetActive(false);
        }
        else if (data.sex == (int)Sex.Men)
        {
            m_SpWomen.gameObject.SetActive(false);
            m_SpMen.gameObject.SetActive(true);
        }
        else
        {
            m_SpWomen.gameObject.SetActive(true);
            m_SpMen.gameObject.SetActive(false);
        }
        UIHelper.SetRoundPhotoByUrl(m_PlayerIcon, data.faceUrl);
        m_LblName.text = UIHelper.GetLanguageText("Grade", data.lv) + data.name;
        // atTime is divided by 1000 before formatting, so 90000 is passed as 90.
        m_LblTime.text = UIHelper.GetTimeWithOutSecond(data.atTime / 1000);
    }

    private void OnPlayerIconClick(GameObject obj)
    {
        // Clicking your own icon does nothing; any other uid sends a user-information request.
        if (m_Uid != GamePlayer.Instance.Uid)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendRequestUserInformation(m_Uid);
        }
    }
}
