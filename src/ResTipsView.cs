/*
 * Shows a popup describing one item, chosen through static fields that callers set before showing
 * it. OnShow picks the buttons for a friend's item, an owned item or an item on sale, then lays
 * the panel out by item type. mainType 2 and several mainType 1 subtypes get a StoreSnake preview,
 * rendered into a RenderTexture that a UITexture shows. Update refreshes the time label and
 * advances the snake each frame, and OnHide disposes the snake and frees its texture. Buy, use and
 * unequip taps send requests through PlayerNetLogic and close the popup, and an ItemList_Del event
 * naming the shown id closes it too.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResTipsView : IView
{
    /// <summary>
    /// Callers set these statics before showing the view, since OnShow reads them. Being static,
    /// they keep their values after hide and are shared by every instance. m_Money is an IconType
    /// value and m_MoneyNeedNum a price; both are used for owned mainType 3 or 4 items.
    /// </summary>
    public static int m_TempID;
    public static long id;
    public static bool m_IsFriend;
    public static int m_Money;
    public static int m_MoneyNeedNum;
    UISprite m_SpBk;
    UILabel m_LblName;
    UILabel m_LblDesc;
    UIButton m_BtUse;
    UILabel m_LblTime;
    UISprite m_SpNormalIcon;
    UILabel m_LblMoney;
    GameObject m_ObjBuy;
    UILabel m_LblLimit;
    UILabel m_LblNum;
    GameObject m_ObjHaveUse;
    UILabel m_LblItemMoney;
    UISprite m_MoneyIcon;
    GameObject m_ObjBackProp;
    GameObject m_ObjHot;
    GameObject m_ObjLimit;
    GameObject m_ObjNum;
    UITexture m_IconTexture;
    StoreSnake m_Snake;
    /// <summary>
    /// Currency and price that OnClickBuy checks. They are written only on paths that enable the
    /// buy button; otherwise they keep values from an earlier show.
    /// </summary>
    int m_MoneyType;
    int m_MoneyNum;
    /// <summary>
    /// Starts true, so the first countdown for an owned timed item goes through tolerantTime. Once
    /// cleared, it stays false for later shows of this instance.
    /// </summary>
    bool IsFirst = true;

    protected override void Init()
    {
        // NeedUpdate is set because Update refreshes the time label and advances the preview snake
        // every frame.
        NeedUpdate = true;
        m_Layer = UILayer.Layer2;
        m_StackMode = StackMode.Overlay;

        m_SpBk = GetChild<UISprite>("back");
        // Both the "back" and the "back2" background close the tip when tapped.
        UIEventListener.Get(m_SpBk.gameObject).onClick += Close;
        m_LblMoney = GetChild<UILabel>("lblMoney2");
        m_LblDesc = GetChild<UILabel>("lblDesc");
        m_ObjLimit = GetChild("bottom/limit");
        m_LblLimit = GetChild<UILabel>("bottom/limit/Label");
        m_LblTime = GetChild<UILabel>("lblTime");
        m_ObjBuy = GetChild("bottom/money");
        UIEventListener.Get(m_ObjBuy).onClick += OnClickBuy;
        m_BtUse = GetChild<UIButton>("bottom/sprUse");
        EventDelegate.Add(m_BtUse.onClick, OnClickUse);
        m_SpNormalIcon = GetChild<UISprite>("Icon");
        m_ObjNum = GetChild("lblnum");
        m_LblNum = GetChild<UILabel>("lblnum/Label");
        m_LblName = GetChild<UILabel>("lblName");
        m_ObjHaveUse = GetChild("bottom/sprHaveUse");
        UIEventListener.Get(m_ObjHaveUse).onClick += UnLoadEquip;
        m_LblItemMoney = GetChild<UILabel>("bottom/money/lblMoney");
        m_IconTexture = GetChild<UITexture>("IconTexture");
        m_ObjHot = GetChild("mark");
        m_MoneyIcon = GetChild<UISprite>("bottom/money/lblMoney/Sprite");
        m_ObjBackProp = GetChild("back2");
        UIEventListener.Get(m_ObjBackProp).onClick += Close;
    }

    public override void Update()
    {
        UpDateTime();
        if(m_Snake != null) m_Snake.Update();
    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    protected override void OnShow()
    {
        AddLogicEventListener(LogicEventType.ItemList_Del);
        // The time label is filled before the layout is chosen, and again every frame in Update.
        UpDateTime();
        ItemDesc tmpItem = DataManager.Instance.ItemDescContainer.GetItemData(m_TempID);
        // This label shows the item's m_value from the item table, not the store price, which goes
        // to m_LblItemMoney.
        m_LblMoney.text = string.Format("{0}", tmpItem.m_value);
        m_LblDesc.text = tmpItem.m_desc;
        m_ObjBackProp.SetActive(false);
        m_SpBk.gameObject.SetActive(true);
        m_ObjHot.SetActive(false);
        // A friend's item gets its name and text but no use, unequip or buy button, whatever the
        // player owns.
        if (m_IsFriend)
        {
            m_ObjNum.SetActive(false);
            m_LblName.text = tmpItem.m_name;
            m_ObjHaveUse.SetActive(false);
            m_BtUse.gameObject.SetActive(false);
            m_ObjBuy.SetActive(false);
        }
        else if (GamePlayer.Instance.GetItemManager().IsExistItemByTempId(m_TempID))
        {
            Item myItem = GamePlayer.Instance.GetItemManager().GetItemByTempId(m_TempID);
            m_LblName.text = tmpItem.m_name;
            m_LblNum.text = string.Format("{0}", myItem.Num);
            m_ObjNum.SetActive(false);
            m_LblMoney.gameObject.SetActive(true);
            // Equipped items show the unequip button and others the use button. Buying is hidden
            // for anything already owned.
            if (myItem.IsEquip)
            {
                m_ObjHaveUse.SetActive(true);
                m_BtUse.gameObject.SetActive(false);
                m_ObjBuy.SetActive(false);
            }
            else
            {
                m_ObjHaveUse.SetActive(false);
                m_BtUse.gameObject.SetActive(true);
                m_ObjBuy.SetActive(false);
            }

            // Owned mainType 3 or 4 items switch to the back2 layout with a count. If the item is
            // still on sale, they also get a buy button priced from the currency and amount passed
            // in the statics.
            if (tmpItem.m_mainType == 3 || tmpItem.m_mainType == 4)
            {
                m_ObjBackProp.SetActive(true);
                m_SpBk.gameObject.SetActive(false);
                m_ObjNum.SetActive(true);
                m_ObjHaveUse.SetActive(false);
                m_ObjLimit.SetActive(false);
                m_BtUse.gameObject.SetActive(false);
                m_ObjBuy.SetActive(false);
                m_LblMoney.gameObject.SetActive(false);

                if (GamePlayer.Instance.GetStoreManager().IsExistItem(m_TempID))
                {
                    m_ObjBuy.SetActive(true);
                    if (m_Money == (int)IconType.Gem)
                    {
                        m_MoneyIcon.spriteName = "icon_zuanshi";
                    }
                    else if (m_Money == (int)IconType.Money)
                    {
                        m_MoneyIcon.spriteName = "icon_gold";
                    }
                    m_LblItemMoney.text = string.Format("{0}", m_MoneyNeedNum);
                    m_MoneyType = m_Money;
                    m_MoneyNum = m_MoneyNeedNum;
                }
                else
                {
                    m_ObjBuy.SetActive(false);
                }
            }
        }
        else if (GamePlayer.Instance.GetStoreManager().IsExistItem(m_TempID))
        {
            m_LblNum.text = "0";
            m_ObjBuy.SetActive(true);
            m_BtUse.gameObject.SetActive(false);
            // Looks the entry up by the static id, not by m_TempID.
            Store store = GamePlayer.Instance.GetStoreManager().GetData(id);
            m_MoneyType = store.MoneyType;
            m_MoneyNum = store.Money;
            m_LblItemMoney.text = string.Format("{0}", store.Money);
            if (store.IsHot)
            {
                m_ObjHot.SetActive(true);
            }
            else
            {
                m_ObjHot.SetActive(false);
            }
            if (store.MoneyType == (int)IconType.Gem)
            {
                m_MoneyIcon.spriteName = "icon_zuanshi";
            }
            else if (store.MoneyType == (int)IconType.Money)
            {
                m_MoneyIcon.spriteName = "icon_gold";
            }
            if (tmpItem.m_mainType == 0)
            {
                // mainType 0 shows a purchase limit as (0/N), so a PurchNum of 5 gives "(0/5)".
                m_LblLimit.text = string.Format("({0}/{1})", 0, store.PurchNum);
            }
            m_LblName.text = tmpItem.m_name;
            m_ObjNum.SetActive(false);
            m_ObjHaveUse.SetActive(false);
        }
        // These type checks run after the ownership branches and override their count, price and
        // background settings.
        if (tmpItem.m_mainType == 1 || tmpItem.m_mainType == 2)
        {
            m_ObjLimit.SetActive(false);
            m_SpNormalIcon.gameObject.SetActive(false);
        }
        if (tmpItem.m_mainType == 1)
        {
            // mainType 1 subtypes 1 to 5 get a live snake preview. Any other subtype falls back to
            // a count, with back2 drawn at depth 3.
            if (tmpItem.m_subType == 1 || tmpItem.m_subType == 2
                || tmpItem.m_subType == 3 || tmpItem.m_subType == 4
                || tmpItem.m_subType == 5)
            {
                GetSnake();
                m_LblMoney.gameObject.SetActive(true);
                m_ObjNum.SetActive(false);
            }
            else
            {
                m_ObjNum.SetActive(true);
                m_LblMoney.gameObject.SetActive(false);
                m_ObjBackProp.SetActive(true);
                m_ObjBackProp.GetComponent<UISprite>().depth = 3;
            }
        }
        else if (tmpItem.m_mainType == 2)
        {
            m_ObjNum.SetActive(false);
            m_LblMoney.gameObject.SetActive(true);
            m_ObjBackProp.GetComponent<UISprite>().depth = 1;
            m_ObjBackProp.SetActive(false);
            GetSnake();
            m_SpNormalIcon.gameObject.SetActive(false);

        }
        else
        {
            m_ObjNum.SetActive(true);
            m_LblMoney.gameObject.SetActive(false);
            m_ObjBackProp.SetActive(true);
            m_ObjBackProp.GetComponent<UISprite>().depth = 3;
            m_SpNormalIcon.gameObject.SetActive(true);
            m_SpNormalIcon.spriteName = tmpItem.m_resCode;
            m_SpNormalIcon.MakePixelPerfect();
        }
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.ItemList_Del)
        {
            // EventObject[0] is cast to a List<long> of removed item ids, and the tip closes when
            // one of them equals the static id.
            List<long> items = (List<long>)package.EventObject[0];
            foreach (long one in items)
            {
                if (id == one)
                {
                    Hide();
                }
            }
        }
    }

    void UnLoadEquip(GameObject obj)
    {
        ItemDesc desc = DataManager.Instance.ItemDescContainer.GetItemData(m_TempID);
        Item item = GamePlayer.Instance.GetItemManager().GetItemByTempId(m_TempID);
        // Only mainType 1 items can be unequipped here. Subtypes 3, 5 and 6 send ReqLoadEquip for
        // an equipped item and close the tip. Other subtypes show the "UnableUnload" mask, and
        // other main types do nothing.
        if (desc.m_mainType == 1)
        {
            if (desc.m_subType == 3 || desc.m_subType == 5 || desc.m_subType == 6)
            {
                if (item.IsEquip)
                {
                    NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqLoadEquip(m_TempID);
                    Hide();
                }
            }
            else
            {
                PopUIManager.Instance.ShowMask("UnableUnload");
            }
        }
    }

    void GetSnake()
    {
        ItemDesc tmpItem = DataManager.Instance.ItemDescContainer.GetItemData(m_TempID);
        m_SpBk.depth = 2;
        // Starts from the parts the player wears now, so the preview shows the item on the current
        // look. Only the slots the item defines are replaced from m_groupSource.
        int head = GamePlayer.Instance.GetItemManager().GetSkinId((int)E_CostumeType.E_Head);
        int bodySkin = GamePlayer.Instance.GetItemManager().GetSkinId((int)E_CostumeType.E_Body);
        int necklaceId = GamePlayer.Instance.GetItemManager().GetNecklaceId();
        int faceId = GamePlayer.Instance.GetItemManager().GetSkinId((int)E_CostumeType.E_Face);
        int trailId = GamePlayer.Instance.GetItemManager().GetTrailId();
        int speedId = GamePlayer.Instance.GetItemManager().GetSpeedUpId();
        string source = tmpItem.m_groupSource;
        if (tmpItem.m_mainType == 1)
        {
            // subType 1, like mainType 2, reads face, head and body from source positions 0, 1 and
            // 2 and clears trail and speed. Subtypes 3, 4 and 5 replace only the necklace, speed
            // or trail, and subType 2 keeps the worn look.
            if (tmpItem.m_subType == 1)
            {
                faceId = XmlHelper.GetIntValue(source, 0);
                head = XmlHelper.GetIntValue(source, 1);
                bodySkin = XmlHelper.GetIntValue(source, 2);
                trailId = 0;
                speedId = 0;
            }
            else if (tmpItem.m_subType == 3)
            {
                necklaceId = XmlHelper.GetIntValue(source, 0);
                trailId = 0;
                speedId = 0;
            }
            else if (tmpItem.m_subType == 4)
            {
                speedId = XmlHelper.GetIntValue(source, 0);
                trailId = 0;
            }
            else if (tmpItem.m_subType == 5)
            {
                trailId = XmlHelper.GetIntValue(source, 0);
                speedId = 0;
            }
        }
        else if (tmpItem.m_mainType == 2)
        {
            faceId = XmlHelper.GetIntValue(source, 0);
            head = XmlHelper.GetIntValue(source, 1);
            bodySkin = XmlHelper.GetIntValue(source, 2);
            trailId = 0;
            speedId = 0;
        }
        // OnShow reaches this at most once per show, because its mainType 1 and mainType 2
        // branches exclude each other.
        m_Snake = BattleFactory.CreateStoreSnake(head, bodySkin, necklaceId, faceId, trailId, speedId, true);
        m_IconTexture.gameObject.SetActive(true);
        // Makes a new 290x292 render texture on each call; OnHide releases it along with the
        // snake.
        RenderTexture texter = new RenderTexture(290, 292, 0, RenderTextureFormat.ARGB32);
        texter.isPowerOfTwo = true;
        texter.hideFlags = HideFlags.DontSave;
        // The snake's camera draws into the texture and the UITexture displays it, which is how
        // the 3D preview appears in the 2D tip.
        m_Snake.GetCamera().targetTexture = texter;
        m_IconTexture.mainTexture = texter;
    }

    void UpDateTime()
    {
        ItemDesc tmpItem = DataManager.Instance.ItemDescContainer.GetItemData(m_TempID);
        // Only m_attrType 1 items are timed; everything else reads "Permanent".
        if (tmpItem.m_attrType != 1)
        {
            m_LblTime.text = UIHelper.GetLanguageText("Permanent");
        }
        else
        {
            if (GamePlayer.Instance.GetItemManager().IsExistItemByTempId(m_TempID))
            {
                Item item = GamePlayer.Instance.GetItemManager().GetItemByTempId(m_TempID);
                long serverTime = CommonHelper.ServerTimestamp;
                // The first pass shows the full duration through tolerantTime; later passes
                // compute what is left.
                if (IsFirst)
                {
                    tolerantTime();
                }
                else
                {
                    // Time elapsed since CreatTime. A negative value skips the update and keeps
                    // the last text.
                    long useTime = serverTime - item.CreatTime;
                    if (useTime < 0)
                    {
                        return;
                    }
                    int usettime = CommonHelper.GetTimeSeconds(useTime);
                    // m_attrValue is the duration in hours. For example, 48 hours gives 172800
                    // seconds; with 7200 used, 165600 remain, shown through "UseTime1" as 1 day,
                    // 22 hours and 0 minutes.
                    int attimes = tmpItem.m_attrValue * 3600;
                    int remainTime =  attimes - usettime;
                    if (remainTime < 0)
                        Debuger.LogWarning( "The UseTime is :" + remainTime);
                    // time1 is total hours; the day layout shows only the hours left after whole
                    // days. For example 90000 seconds gives 1 day, 1 hour and 0 minutes.
                    int time = remainTime / 86400;
                    int time1 = remainTime / 3600;
                    int time2 = (remainTime % 3600) / 60;
                    if (tmpItem.m_attrValue > 24)
                    {                        
                        m_LblTime.text = UIHelper.GetLanguageText("UseTime1", time, time1 % 24, time2);
                    }
                    else if (tmpItem.m_attrValue <= 24 && tmpItem.m_attrValue > 0)
                    {
                        // Up to 24 hours shows total hours and minutes. For example, 12 hours with
                        // 1800 seconds used leaves 41400 seconds, which shows as 11 hours and 30
                        // minutes.
                        m_LblTime.text = UIHelper.GetLanguageText("UseTime2", time1, time2);
                    }
                    else if (tmpItem.m_attrValue <= 0 && time1 <= 0 && time2 > 0)
                    {
                        m_LblTime.text = UIHelper.GetLanguageText("UseTime3", time2);
                    }
                }
            }
            else
            {
                // An item the player does not own shows its full duration: 12 gives "UseTime2"
                // with 12 and 0, 30 gives "UseTime1" with 1 day and 6 hours, and exactly 24 gives
                // 1 day and 0 hours.
                if (tmpItem.m_attrValue < 24 && tmpItem.m_attrValue > 0)
                {
                    m_LblTime.text = UIHelper.GetLanguageText("UseTime2", tmpItem.m_attrValue, 0);
                }
                else if (tmpItem.m_attrValue >= 24)
                {
                    int time = tmpItem.m_attrValue / 24;
                    int time2 = tmpItem.m_attrValue % 24;
                    m_LblTime.text = UIHelper.GetLanguageText("UseTime1", time, time2, 0);
                }
            }
        }
    }
    void tolerantTime()
    {
        // Cleared first, so this runs once per instance. Above 24 hours it shows whole days only,
        // so 30 gives 1 day and 0 hours; 24 or less shows the hours.
        IsFirst = false;
        ItemDesc tmpItem = DataManager.Instance.ItemDescContainer.GetItemData(m_TempID);
        if (tmpItem.m_attrValue > 24)
        {
            int time = tmpItem.m_attrValue / 24;
            m_LblTime.text = UIHelper.GetLanguageText("UseTime1", time, 0, 0);
        }
        else if (tmpItem.m_attrValue <= 24)
        {
            m_LblTime.text = UIHelper.GetLanguageText("UseTime2", tmpItem.m_attrValue, 0);
        }
    }

    void OnClickBuy(GameObject obj)
    {
        // Gold holds the player's diamonds (gems). When too few for a diamond price, the
        // free-gem dialog is shown instead of sending the buy request.
        if (m_MoneyType == (int)IconType.Gem && GamePlayer.Instance.Gold < m_MoneyNum)
        {
            // The dialog gets OnShOwShareView as its callback, which opens ShareView.
            PopUIManager.Instance.ShowDialog("GetFreeGem", OnShOwShareView, null);
            Hide();
            return;
        }
        // Buys by the static id, then closes the tip without waiting for a reply.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqStoreBuy(id);
        Hide();
    }

    void OnShOwShareView(params object[] args)
    {
        GUIManager.Instance.ShowView<ShareView>();
    }

    void OnClickUse()
    {
        Item item = GamePlayer.Instance.GetItemManager().GetItemByTempId(m_TempID);
        // An item that is already equipped only closes the tip; otherwise ReqDress is sent for the
        // template id.
        if (item.IsEquip == true)
        {
            Hide();
            return;
        }
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqDress(m_TempID);
        Hide();
    }

    protected override void OnHide()
    {
        RemoveLogicEventListener(LogicEventType.ItemList_Del);
        // Teardown runs only when a preview exists. The texture is detached from the UITexture
        // before Release and Destroy, so the UITexture does not keep pointing at a destroyed
        // texture.
        if (m_Snake != null)
        {
            m_Snake.Dispose();
            m_Snake = null;
            RenderTexture texter = m_IconTexture.mainTexture as RenderTexture;
            if (texter != null)
            {
                m_IconTexture.mainTexture = null;
                texter.Release();
                Object.Destroy(texter);
            }
        }
    }

    void Close(GameObject obj)
    {
        Hide();
    }
}
