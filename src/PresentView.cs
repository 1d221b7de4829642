/*
 * Lets the player give flowers to another user. A Property event names the target and builds six
 * flower slots bound to that target's information view. Each slot sends a SendProperty request
 * when clicked or held. Slot counts come from the item manager's flower-type prop list, which is
 * re-read on Property and UseItem events, so the numbers follow the inventory after each use. The
 * six slots map one-to-one to fixed template ids, both when their icons are set and when items are
 * matched to them. A slot whose count is zero disables its collider so it cannot be pressed.
 */
using UnityEngine;
using System.Collections.Generic;
using netData;

public class PresentView : IView
{
    private UISprite m_Mask;
    private UIButton m_BtnHide;
    private GameObject m_PropertyTemplate;
    private UILabel m_LblName;
    List<Item> m_Item;
    private List<PropertyTemplate> m_PropertyList = new List<PropertyTemplate>();
    protected override void Init()
    {
        m_Layer = UILayer.Layer2;
        m_StackMode = StackMode.Overlay;
        m_Mask = this.GetChild<UISprite>("Mask");
        // Clicking the background mask closes the view, the same as the hide button.
        UIEventListener.Get(m_Mask.gameObject).onClick = OnBtnCloseEvent;
        m_BtnHide = this.GetChild<UIButton>("Btn_Hide");
        EventDelegate.Add(m_BtnHide.onClick, OnBtnHideClick);

        m_PropertyTemplate = GetChild("Property/Scroll View/Grid/Flower");
        m_LblName = this.GetChild<UILabel>("Property/Lbl_Name");

        // Registers for inventory-use events so the counts refresh while the view is open.
        AddLogicEventListener(LogicEventType.UseItem);
    }



    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.Property)
        {
            // Event slot 1 is the target's name for the prompt text; slot 0 is the target's
            // UserInformationView, passed on to every slot.
            m_LblName.text = UIHelper.GetLanguageText("ConfirmGive", (package.EventObject[1] as string));
            m_Item = GamePlayer.Instance.GetItemManager().GetItemList((int)ItemMainType.Prop, (int)ItemSubType.others_flower);
            // Slots are cloned only until six exist, so the first Property event creates all six
            // and later events reuse them.
            for (int i = 0; i < 6; i++)
            {
                if (m_PropertyList.Count < 6)
                {
                    PropertyTemplate pt = this.CloneGroup<PropertyTemplate>(m_PropertyTemplate);
                    m_PropertyList.Add(pt);
                }
            }
            // Slot index n pairs with template id 800001 + n here and in UpdateItem, so changing
            // one mapping means changing the other.
            m_PropertyList[0].SetIcon(DataManager.Instance.ItemDescContainer.GetItemData(800001).m_resCode.ToString(), (package.EventObject[0]) as UserInformationView);
            m_PropertyList[1].SetIcon(DataManager.Instance.ItemDescContainer.GetItemData(800002).m_resCode.ToString(), (package.EventObject[0]) as UserInformationView);
            m_PropertyList[2].SetIcon(DataManager.Instance.ItemDescContainer.GetItemData(800003).m_resCode.ToString(), (package.EventObject[0]) as UserInformationView);
            m_PropertyList[3].SetIcon(DataManager.Instance.ItemDescContainer.GetItemData(800004).m_resCode.ToString(), (package.EventObject[0]) as UserInformationView);
            m_PropertyList[4].SetIcon(DataManager.Instance.ItemDescContainer.GetItemData(800005).m_resCode.ToString(), (package.EventObject[0]) as UserInformationView);
            m_PropertyList[5].SetIcon(DataManager.Instance.ItemDescContainer.GetItemData(800006).m_resCode.ToString(), (package.EventObject[0]) as UserInformationView);
            UpdateItem();
        }
        else if (package.EventType == LogicEventType.UseItem)
        {
            m_Item = GamePlayer.Instance.GetItemManager().GetItemList((int)ItemMainType.Prop, (int)ItemSubType.others_flower);
            UpdateItem();
        }
    }

    private void UpdateItem()
    {
        // Every slot is first greyed to zero, so a flower the player no longer owns shows 0 rather
        // than its last count.
        for (int i = 0; i < m_PropertyList.Count; i++)
        {
            m_PropertyList[i].SetColor();
        }
        // Items with any other template id are ignored; if two items share an id, the later one
        // overwrites the slot.
        for (int j = 0; j < m_Item.Count; j++)
        {
            if (m_Item[j].TempId == 800001)
            {
                m_PropertyList[0].Update(m_Item[j]);
            }
            else if (m_Item[j].TempId == 800002)
            {
                m_PropertyList[1].Update(m_Item[j]);
            }
            else if (m_Item[j].TempId == 800003)
            {
                m_PropertyList[2].Update(m_Item[j]);
            }
            else if (m_Item[j].TempId == 800004)
            {
                m_PropertyList[3].Update(m_Item[j]);
            }
            else if (m_Item[j].TempId == 800005)
            {
                m_PropertyList[4].Update(m_Item[j]);
            }
            else if (m_Item[j].TempId == 800006)
            {
                m_PropertyList[5].Update(m_Item[j]);
            }
        }
    }

    //处理escape
    public override EscapeState OnEscape()
    {
        return EscapeState.Hide;
    }

    //处理关闭事件
    private void OnBtnHideClick()
    {
        // Routes through the mask handler so both close paths hide the view the same way.
        OnBtnCloseEvent(m_Mask.gameObject);
    }

    //处理关闭事件
    private void OnBtnCloseEvent(GameObject obj)
    {
        Hide();
    }
    /// <summary>
    /// One flower slot. It holds the item id and count it last showed and the target view it sends
    /// to, and it turns clicks and long presses into gift requests.
    /// </summary>
    private class PropertyTemplate : IGroup
    {
        private UILabel m_Lbl;
        private UIButton m_Btn;
        private UISprite m_Sp;
        private BoxCollider m_Box;
        private int m_Id;
        private int m_Num;
        private bool m_IfPress;
        private float m_CachePressTime = 0;
        private UserInformationView m_Parent;


        public PropertyTemplate()
        {

        }
        protected override void Init()
        {
            m_Lbl = UIHelper.GetChild<UILabel>(m_UIGameObj, "Lbl_Flower");
            m_Sp = UIHelper.GetChild<UISprite>(m_UIGameObj, "Flower");
            m_Btn = m_Sp.GetComponent<UIButton>();
            m_Box = m_Sp.GetComponent<BoxCollider>();
            EventDelegate.Add(m_Btn.onClick, OnBtnClick);
            UIEventListener.Get(m_Btn.gameObject).onPress = OnBtnPress;
        }

        //设置图标
        public void SetIcon(string icon, UserInformationView parent)
        {
            // The parent's m_CharBaseData.cid is the receiver id used by both send paths.
            m_Parent = parent;
            m_Sp.spriteName = icon;
            Show();
        }

        //设置鲜花数量
        public void Update(Item item)
        {
            m_Id = item.TempId;
            m_Num = item.Num;
            m_Lbl.text = m_Num.ToString();
            // A count below one greys the button and disables its collider, which blocks both
            // clicks and presses.
            if (m_Num < 1)
            {
                UIHelper.SetButtonColor(m_Btn, Color.black);
                m_Box.enabled = false;
            }
            else
            {
                UIHelper.SetButtonColor(m_Btn, Color.white);
                m_Box.enabled = true;
            }
        }

        //设置灰色
        public void SetColor()
        {
            UIHelper.SetButtonColor(m_Btn, Color.black);
            m_Lbl.text = "0";
            m_Box.enabled = false;
            m_Num = 0;
        }

        //单击事件
        private void OnBtnClick()
        {
            // A single click gives one flower.
            if (m_Num > 0)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendProperty(m_Id, 1, m_Parent.m_CharBaseData.cid);
            }
        }

        //长按事件
        private void OnBtnPress(GameObject obj, bool isPress)
        {
            // Stored so the repeating timer can tell whether the press is still held.
            m_IfPress = isPress;
            if (m_Num > 0)
            {
                if (isPress)
                {
                    m_CachePressTime = Time.realtimeSinceStartup;
                    // Calls OnBtnPressNum every real-time second while held; releasing destroys
                    // the timer by the same name.
                    TimerManager.Instance.AddRealTimerRepeat("pressExpPotion", 1f, OnBtnPressNum);
                }
                else
                {
                    TimerManager.Instance.Destroy("pressExpPotion");
                }
            }
        }

        //长按增加数量
        private void OnBtnPressNum()
        {
            if (m_Num > 0)
            {
                int increaseNum = 3;
                if (m_IfPress)
                {
                    // Sends about three flowers per second held. After 1.4 s, (int)(1.4 * 3) = 4
                    // flowers are sent, and the press time resets so the next tick counts from
                    // now.
                    increaseNum = (int)((Time.realtimeSinceStartup - m_CachePressTime) * 3);
                    m_CachePressTime = Time.realtimeSinceStartup;
                }
                // Caps the amount at the stock. With 2 left, 2 are sent; with 10 left and 4
                // computed, 4 are sent. A value of 3 or less needs no cap once stock is 3 or more.
                if (m_Num < 3)
                {
                    increaseNum = m_Num;
                }
                else if (increaseNum > 3)
                {
                    increaseNum = m_Num >= increaseNum ? increaseNum : m_Num;
                }
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().SendProperty(m_Id, increaseNum, m_Parent.m_CharBaseData.cid);
            }
            else
            {
                // Stock ran out during the hold, so the repeat timer stops.
                TimerManager.Instance.Destroy("pressExpPotion");
            }
        }
    }
}
