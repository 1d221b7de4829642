/*
 * Fills one item cell with its sprite, name, price, currency icon, hot mark, time-limit label and
 * use or equipped buttons. RefreshIcon looks the template id up in the item table. It then takes
 * the owned path when the player has the item and calls UpdateStoreItem otherwise; both read store
 * entries through the store manager. The ids, friend flag, currency and price it caches are what
 * DefaultClickTip passes to UIHelper.ShowTipByAward when the cell is tapped. UpDateTime later
 * refreshes the time label from the cached template id, and ShowIcon and HideIcon toggle the cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResIcon : IGroup
{
    public GameObject m_CacheObj;
    public UILabel m_LblName;
    public UILabel m_LblTime;
    public UILabel m_LblMoney;
    public GameObject m_ObjUse;
    public GameObject m_ObjHaveUse;
    public GameObject m_ObjHot;
    public UISprite m_ItemIcon;
    public UISprite m_MoneyIcon;
    /// <summary>
    /// Template id of the shown item. The tip call and ShowIcon's object name both use it.
    /// </summary>
    private int m_IconTemp;
    GameObject m_Limit;
    public long Uid;
    public int TempId;
    bool m_IsFriend;
    /// <summary>
    /// An IconType value stored as int that names the currency, not an amount; the price itself is
    /// in m_MoneyNeedNum.
    /// </summary>
    int m_Money;
    int m_MoneyNeedNum;

    protected override void Init()
    {
        m_CacheObj = m_UIGameObj;
        m_LblName = UIHelper.GetChild<UILabel>(m_CacheObj, "lblName");
        m_Limit = UIHelper.GetChild(m_CacheObj, "lblTime");
        m_LblTime = UIHelper.GetChild<UILabel>(m_CacheObj, "lblTime/Label");
        m_LblMoney = UIHelper.GetChild<UILabel>(m_CacheObj, "lblMoney");
        m_ObjHot = UIHelper.GetChild(m_CacheObj, "mark");
        m_ObjUse = UIHelper.GetChild(m_CacheObj, "Btn_Use");
        m_ObjHaveUse = UIHelper.GetChild(m_CacheObj, "Btn_HaveUse");
        m_ItemIcon = UIHelper.GetChild<UISprite>(m_CacheObj, "Icon_atlas");
        // Added with +=, so a null delegate in RefreshIcon keeps it, while a non-null delegate
        // replaces it through assignment.
        UIEventListener.Get(m_CacheObj).onClick += DefaultClickTip;
        m_MoneyIcon = UIHelper.GetChild<UISprite>(m_CacheObj, "lblMoney/Sprite");
    }

    void DefaultClickTip(GameObject go)
    {
        UIHelper.ShowTipByAward(m_IconTemp, Uid, m_IsFriend, m_Money, m_MoneyNeedNum);
    }

    public void RefreshIcon(int tempId, long id, bool isFriend)
    {
        // Runs the full refresh first, then writes Uid, so the passed id overwrites any store id
        // that the owned mainType 3 or 4 branch copied into Uid.
        RefreshIcon(tempId, id, null);
        Uid = id;
        TempId = tempId;
        m_IsFriend = isFriend;
    }

    public void RefreshIcon(int tempId, long id, UIEventListener.VoidDelegate del)
    {
        if (m_CacheObj != null)
        {
            ItemDesc tmpItem = null;
            // A null delegate leaves the current handlers alone. A non-null one is assigned with
            // =, which drops DefaultClickTip, so taps no longer reach it.
            if(del != null) UIEventListener.Get(m_CacheObj).onClick = del;
            m_IconTemp = tempId;
            tmpItem = DataManager.Instance.ItemDescContainer.GetItemData(tempId);
            if (tmpItem == null)
            {
                Debuger.LogError("can not found item : " + tempId);
                return;
            }
            // Raises the icon from y 34 to y 57 for any subType 1 item and for every mainType 2
            // item.
            if (tmpItem.m_subType != 1 && tmpItem.m_mainType != 2)
            {
                m_ItemIcon.gameObject.transform.localPosition = new Vector3(44, 34, 0);
            }
            else
            {
                m_ItemIcon.gameObject.transform.localPosition = new Vector3(44, 57, 0);
            }
            // mainType 1 subType 3 items use their resource code as the sprite name. All others
            // use the numeric id, so id 2001 gives sprite "2001".
            if(tmpItem.m_mainType == 1 && tmpItem.m_subType == 3)
            {
                m_ItemIcon.spriteName = tmpItem.m_resCode;
            }
            else
            {
                m_ItemIcon.spriteName = tmpItem.m_id + "";
            }
            // MakePixelPerfect resizes the sprite to the new image's native size, so a size left
            // over from the previous item is not kept.
            m_ItemIcon.MakePixelPerfect();
            if (GamePlayer.Instance.GetItemManager().IsExistItemByTempId(tempId))
            {
                m_LblMoney.gameObject.SetActive(false);
                // Owned mainType 3 and 4 items show no use buttons, and the price appears only if
                // the store still sells them.
                if (tmpItem.m_mainType == 3 || tmpItem.m_mainType == 4)
                {
                    m_ObjHaveUse.SetActive(false);
                    m_ObjUse.SetActive(false);
                    m_LblMoney.gameObject.SetActive(true);
                    if (GamePlayer.Instance.GetStoreManager().IsExistItem(tempId))
                    {
                        List<Store> list = GamePlayer.Instance.GetStoreManager().GetStoreData(tempId);
                        // Every pass overwrites Uid, so Uid comes from the last entry. The price
                        // and icon come from the last entry priced in gems or gold.
                        for (int i = 0; i < list.Count; i++)
                        {
                            Store store = list[i];
                            Uid = store.Id;
                                if (store.MoneyType == (int)IconType.Gem)
                            {
                                m_MoneyIcon.spriteName = "icon_zuanshi";
                                    m_Money = (int)IconType.Gem;
                                    m_MoneyNeedNum = store.Money;
                                m_LblMoney.text = string.Format("{0}", store.Money);
                            }
                            else if (store.MoneyType == (int)IconType.Money)
                            {
                                m_MoneyIcon.spriteName = "icon_gold";
                                    m_Money = (int)IconType.Money;
                                    m_MoneyNeedNum = store.Money;
                                m_LblMoney.text = string.Format("{0}", store.Money);
                            }
                        }
                    }
                    else
                    {
                        m_LblMoney.gameObject.SetActive(false);
                    }
                }
                else
                {
                    //이미 갖고 있는 아이템일 경우..
                    ItemDesc itemData = DataManager.Instance.ItemDescContainer.GetItemData(tempId);
                    // Owned mainType 1 or 2 items with a positive m_attrValue that are still on
                    // sale get the store layout first. The equip check below then sets Use and
                    // HaveUse either way.
                    if (GamePlayer.Instance.GetStoreManager().IsExistItem(tempId))
                    {
                        if (itemData.m_mainType == 1 && itemData.m_attrValue > 0)
                        {
                            UpdateStoreItem(id);
                            m_ObjUse.SetActive(true);
                        }
                        else if (itemData.m_mainType == 2 && itemData.m_attrValue > 0)
                        {
                            UpdateStoreItem(id);
                            m_ObjUse.SetActive(true);
                        }
                    }
                    Item item = GamePlayer.Instance.GetItemManager().GetItemByTempId(tempId);
                    if (item.IsEquip)
                    {
                        m_ObjUse.SetActive(false);
                        m_ObjHaveUse.SetActive(true);
                    }
                    else
                    {
                        m_ObjUse.SetActive(true);
                        m_ObjHaveUse.SetActive(false);
                    }
                }

                // Runs after UpdateStoreItem, so an owned item never shows the limit or hot mark
                // even when its store entry would enable them.
                m_Limit.SetActive(false);
                m_ObjHot.SetActive(false);
            }
            else
            {
                UpdateStoreItem(id);
            }
            m_LblName.text = tmpItem.m_name;
        }
    }


    //상점 아이템일 경우 Setting..
    private void UpdateStoreItem(long id)
    {
        m_ObjUse.SetActive(false);
        m_ObjHaveUse.SetActive(false);
        m_LblMoney.gameObject.SetActive(true);
        Store store = GamePlayer.Instance.GetStoreManager().GetData(id);
        // Without an entry, the price label stays visible with whatever text it held.
        if (store == null)
        {
            return;
        }
        m_MoneyNeedNum = store.Money;

        if (store.MoneyType == (int)IconType.Gem)
        {
            m_MoneyIcon.spriteName = "icon_zuanshi";
                m_Money = (int)IconType.Gem;
             
        }
        else if (store.MoneyType == (int)IconType.Money)
        {
            m_MoneyIcon.spriteName = "icon_gold";
                m_Money = (int)IconType.Money;
        }
        if (store != null)
        {
            if (store.IsHot)
            {
                m_ObjHot.SetActive(true);
            }
            else
            {
                m_ObjHot.SetActive(false);
            }
            int ServerTime = CommonHelper.GetTimeSeconds(GamePlayer.Instance.GetStoreManager().ServerTime);
            int timr = CommonHelper.GetTimeSeconds(store.EndTime);
            // A non-positive end time means no time limit and hides the limit marker. An end time
            // already passed leaves the marker shown with its earlier text.
            if (timr > 0)
            {
                m_Limit.SetActive(true);
                if (timr > ServerTime)
                {
                    int useTime = timr - ServerTime;
                    int time1 = timr / 3600;
                    int time2 = timr / 60;
                    // Under one hour the minutes text is used, under 24 hours the day-and-hours
                    // format, and otherwise day, hours and minutes. The two helpers receive the
                    // remaining seconds.
                    if (time1 <= 0)
                    {
                        m_LblTime.text = UIHelper.GetLanguageText("UseTime3", time2);
                    }
                    else if (time1 < 24 && time1 > 0)
                    {
                        m_LblTime.text = CommonHelper.GetTimeDayAndHours(useTime);
                    }
                    else
                    {
                        m_LblTime.text = CommonHelper.GetTimeDayAndHoursAndMinutes(useTime);
                    }
                }
            }
            else
            {
                m_Limit.SetActive(false);
            }
            m_LblMoney.text = string.Format("{0}", store.Money);
        }
    }

    public void UpDateTime()
    {
        ItemDesc tmpItem = DataManager.Instance.ItemDescContainer.GetItemData(m_IconTemp);
        // An m_attrValue of 0 marks a permanent item.
        if (tmpItem.m_attrValue == 0)
        {
            m_LblTime.text = UIHelper.GetLanguageText("Permanent");
        }
        else
        {
            if (GamePlayer.Instance.GetItemManager().IsExistItemByTempId(m_IconTemp))
            {
                m_Limit.SetActive(false);
            }
            else
            {
                Store store = GamePlayer.Instance.GetStoreManager().GetData(m_IconTemp);
                if (store != null)
                {
                    int serverTime = GamePlayer.Instance.GetStoreManager().ServerTime;
                    int timr = store.EndTime;
                    // Only a future end time updates the label; an expired one leaves the text
                    // unchanged.
                    if (timr > serverTime)
                    {
                        m_Limit.SetActive(true);
                        int useTime = timr - serverTime;
                        int time1 = timr / 3600;
                        if (time1 < 24 && time1 > 0)
                        {
                            m_LblTime.text = CommonHelper.GetTimeDayAndHours(useTime);
                        }
                        else
                        {
                            m_LblTime.text = CommonHelper.GetTimeDayAndHoursAndMinutes(useTime);
                        }
                    }
                }
            }
        }
    }

    public void ShowIcon()
    {
        m_CacheObj.SetActive(true);
        // Renames the GameObject to the template id, so 2001 becomes "2001".
        m_CacheObj.name = m_IconTemp.ToString();
    }

    public void HideIcon()
    {
        m_CacheObj.SetActive(false);
    }
}
