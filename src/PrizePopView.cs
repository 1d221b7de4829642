/*
 * Shows a pop-up list of rewards for one sign-in day and lets the player claim it. A PrizePop_View
 * event delivers the award data, a title, a claimable flag, and the month and day. UpdateUI then
 * fills a pool of AwardItem rows that is reused across openings. The claim button is shown only
 * when that day is not yet in the activity manager's claimed lists. Claiming hides the view and
 * sends ReqSignBox for the stored month and day.
 */
using UnityEngine;
using System.Collections.Generic;
using netData;

public class PrizePopView : IView
{
    private List<AwardItem> m_PrizeList = new List<AwardItem>();
    private UIGrid m_ShowGrid;
    private UIScrollView m_ScrollView;
    private GameObject m_Template;
    private UILabel m_LblTitle;
    private bool m_CanGet;
    private GameObject m_ObjGetAward;
    private int m_Day;
    private int m_Month;
    private GameObject m_ObjTitleGet;

    public PrizePopView ()
	{
	}
	
    protected override void Init()
    {
        m_StackMode = StackMode.Overlay;
        m_Layer = UILayer.Pop;
        InitNGUI();
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.PrizePop_View)
        {
            // Event slots are: 0 a PopShowData whose first object is the award list, 1 the title,
            // 2 the claimable flag, 3 the day and 4 the month. The direct casts on slots 1 to 4
            // throw when a value has another type.
            PopShowData data = package.EventObject[0] as PopShowData;
            string str = (string)package.EventObject[1];
            m_CanGet = (bool)package.EventObject[2];
            m_Day = (int)package.EventObject[3];
            m_Month = (int)package.EventObject[4];
            UpdateUI(data.ObjectDatas[0] as List<AwardData>, str);
            SetGetPrize();
        }
    }

    private void SetGetPrize()
    {
        // Resets to the plain text title first, because the view is reused and an earlier opening
        // may have shown the other title.
        m_ObjTitleGet.SetActive(false);
        m_LblTitle.gameObject.SetActive(true);
        // Only this exact month and day pair swaps the text title for the titleGet object.
        if (m_Month == 66 && m_Day == 66)
        {
            m_ObjTitleGet.SetActive(true);
            m_LblTitle.gameObject.SetActive(false);
        }
    }

    private void InitNGUI()
    {
        m_ObjTitleGet = GetChild("titleGet");
        m_ShowGrid = this.GetChild<UIGrid>("UIpanel/prizeGrid");
        m_ScrollView = this.GetChild<UIScrollView>("UIpanel");
        m_Template = GetChild("template");
        GameObject closeObj = GetChild("Sprite");
        UIEventListener.Get(closeObj).onClick += CloseView;
        m_LblTitle = this.GetChild<UILabel>("title");
        m_ObjGetAward = GetChild("getBtn");
        UIEventListener.Get(m_ObjGetAward).onClick += OnClickGetAward;
    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    private void UpdateUI(List<AwardData> awardList, string title)
    {
        // When the flag is set, the claim button is shown only if the day is unclaimed;
        // see ShowAwardGet.
        if (m_CanGet)
        {
            ShowAwardGet();
        }
        else
        {
            m_ObjGetAward.SetActive(false);
        }
        // A null title keeps the text from the previous opening.
        if (title != null)
        {
            m_LblTitle.text = title;
        }
        // Rows are built from the list returned by GetMergeAwardList, not from awardList directly.
        List<AwardData> list = UIHelper.GetMergeAwardList(awardList);
        for (int i = 0; i < list.Count; i++)
        {
            // Existing rows are reused before new ones are cloned, and the pool never shrinks.
            // With five rows and three awards, rows 0 to 2 are refilled and rows 3 and 4 are
            // hidden.
            if (i < m_PrizeList.Count)
            {
                AwardItem item = m_PrizeList[i];
                item.UpdateItem(list[i]);
                m_PrizeList[i].ShowItem();
            }
            else
            {
                AwardItem item = this.CloneGroup<AwardItem>(m_Template);
                item.UpdateItem(list[i]);
                item.ShowItem();
                // New rows are parented to the grid so that Reposition lays them out.
                item.SetParent(m_ShowGrid.gameObject.transform);
                m_PrizeList.Add(item);
            }
        }
        for (int i = list.Count; i < m_PrizeList.Count; i++)
        {
            m_PrizeList[i].Hide();
        }

        // Lays out the grid again and scrolls back to the start after the rows change.
        m_ShowGrid.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void ShowAwardGet()
    {
        // The current month is parsed from the server time in the sign data. A day in that month
        // is checked against getList, and a day in any other month against getBeforeList.
        int month = int.Parse(CommonHelper.GetMonth(GamePlayer.Instance.GetActivityManager().m_SignData.nowTime));
        List<int> getMonthList = GamePlayer.Instance.GetActivityManager().m_SignData.getList;
        List<int> getBeforeList = GamePlayer.Instance.GetActivityManager().m_SignData.getBeforeList;
        if (m_CanGet)
        {
            // The button starts hidden and is shown only when the day is not already in the
            // matching claimed list.
            m_ObjGetAward.SetActive(false);
            if (m_Month == month)
            {
                if (!getMonthList.Contains(m_Day))
                {
                    m_ObjGetAward.SetActive(true);
                }
            }
            else
            {
                if (!getBeforeList.Contains(m_Day))
                {
                    m_ObjGetAward.SetActive(true);
                }
            }
        }
        else
        {
            m_ObjGetAward.SetActive(false);
        }
    }

    private void OnClickGetAward(GameObject obj)
    {
        Hide();
        // Requests are sent only for months 1 to 12 and days 1 to 31; any other value just closes
        // the view.
        if (m_Month > 0 && m_Month <= 12 && m_Day > 0 && m_Day < 32)
        {
            NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqSignBox(m_Month, m_Day);
        }
    }

    private void CloseView(GameObject obj)
    {
        Hide();
    }

    private class AwardItem : IGroup
    {
        private UISprite m_Icon;
        private UILabel m_Num;
        private UILabel m_Name;

        public AwardItem()
        {

        }

        protected override void Init()
        {
            m_Icon = this.GetChild<UISprite>("Sprite");
            m_Num = this.GetChild<UILabel>("num");
            m_Name = this.GetChild<UILabel>("name");
        }

        public void UpdateItem(AwardData data)
        {
            // Types 1 and 2 use fixed icons and names; any other type is looked up by tempID in
            // the item table.
            if (data.type == 1)
            {
                UIHelper.SetItemIcon(m_Icon, "icon_zuanshi");
                m_Name.text = UIHelper.GetLanguageText("Gem");
                m_Icon.MakePixelPerfect();
            }
            else if (data.type == 2)
            {
                UIHelper.SetItemIcon(m_Icon, "icon_gold");
                m_Name.text = UIHelper.GetLanguageText("Gold");
                m_Icon.MakePixelPerfect();
            }
            else
            {
                ItemDesc itemDesc = DataManager.Instance.ItemDescContainer.GetItemData(data.tempID);
                UIHelper.SetItemIcon(m_Icon, itemDesc.m_resCode);
                m_Name.text = DataManager.Instance.ItemDescContainer.GetItemData(data.tempID).m_name;
                m_Icon.MakePixelPerfect();
                // These size changes run after MakePixelPerfect, so they override the native size.
                // A 96 by 96 stone icon becomes 48 by 48, and chests are fixed at 110 by 110.
                if (itemDesc.m_mainType == (int)ItemMainType.Prop && itemDesc.m_subType == (int)ItemSubType.com_stone)
                {
                    m_Icon.SetDimensions((int)m_Icon.localSize.x / 2, (int)m_Icon.localSize.y / 2);
                }
                else if (itemDesc.m_mainType == (int)ItemMainType.Prop && itemDesc.m_subType == (int)ItemSubType.chest)
                {
                    m_Icon.SetDimensions(110, 110);
                }
            }
            m_Num.text = data.num.ToString();
        }

        public void ShowItem()
        {
            m_UIGameObj.SetActive(true);
        }

        public void SetParent(Transform transform)
        {
            m_UIGameObj.transform.parent = transform;
        }
    }
}
