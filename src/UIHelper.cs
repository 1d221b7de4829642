/*
 * Static UI helpers shared across views: child lookup by path with warning logs, icon and atlas
 * assignment, localized text formatting, offline-time and clock text, template cloning, award
 * merging, photo loading with an optional round mask, and rank reward display. Photo loading uses
 * a cached file when one is known. Otherwise it starts an over-the-air download whose callback
 * receives the texture, URL and round flag in that order. The lookup and sprite helpers return
 * null or false on missing input instead of throwing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using netData;
public static class UIHelper
{
    #region

    /// <summary>
    /// Both generic overloads return null when the child is missing or lacks the component, logging
    /// a warning in those cases; a null parent returns null without a log.
    /// </summary>
    public static T GetChild<T>(this GameObject parent, string childPath) where T : MonoBehaviour
    {
        if (parent == null)
        {
            return null;
        }
        return GetChild<T>(parent.transform, childPath);
    }

    public static T GetChild<T>(Transform parentTrans, string childPath) where T : MonoBehaviour
    {
        if (parentTrans == null)
        { 
            return null;
        }
        // Transform lookup accepts a slash-separated path such as Panel/Bg/Texture, resolved below
        // the parent.
        Transform tarChild = parentTrans.FindChild(childPath);
        if (tarChild != null)
        {
            T t = tarChild.GetComponent<T>();
            if (t == null)
            {
                Debuger.LogWarning(childPath + " is not exist component: " + typeof(T));
            }
            return t;
        }
        Debuger.LogWarning(parentTrans.name+" : can't find child: " + childPath);
        return null;
    }

    public static GameObject GetChild(this GameObject parent, string childPath)
    {
        if (parent == null)
        {
            return null;
        }
        Transform tarChild = GetChild(parent.transform, childPath);
        if (tarChild == null)
        {
            return null;
        }
        return tarChild.gameObject;
    }

    public static Transform GetChild(Transform parentTrans, string childPath)
    {
        if (parentTrans == null)
        {
            return null;
        }
        Transform tarChild = parentTrans.FindChild(childPath);
        if (tarChild == null)
        {
            Debuger.LogWarning(parentTrans.name + " : can't find child: " + childPath);
            return null;
        }
        return tarChild;
    }
    #endregion
    /// <summary>
    /// Tip data reaches ResTipsView through its static fields, so they are set before ShowView;
    /// note that moneytype goes to m_Money and money goes to m_MoneyNeedNum.
    /// </summary>
    public static void ShowTipByAward(int tempid, long id = 0L, bool isFriend = false, int moneytype = 0, int money = 0)
    {
        ResTipsView.m_TempID = tempid;
        ResTipsView.id = id;
        ResTipsView.m_IsFriend = isFriend;
        ResTipsView.m_Money = moneytype;
        ResTipsView.m_MoneyNeedNum = money;
        GUIManager.Instance.ShowView<ResTipsView>();
    }

    #region UI 
    private const string ATLAS_ICON = "Atlas_Icon1";
    public static void SetButtonColor(UIButton btn, Color col)
    {
        btn.defaultColor = col;
        btn.pressed = col;
        btn.hover = col;
        btn.disabledColor = col;
        btn.UpdateColor(true);
        // Every state gets the same colour, so the button looks alike whether pressed, hovered or
        // disabled. Only exact white or black also update the child sprites, to the normal or
        // disabled state.
        if (col == Color.white)
        {
            btn.UpdatChildSpriteColor(UIButtonColor.State.Normal);
        }
        else if (col == Color.black)
        {
            btn.UpdatChildSpriteColor(UIButtonColor.State.Disabled);
        }
    }
    public static void SetItemIcon(UISprite sprite, string spriteName)
    {
        SetSprite(sprite, ATLAS_ICON, spriteName);
    }

    /// <summary>
    /// Returns false for a null sprite, a missing atlas object or one without a UIAtlas. If the
    /// name is not in the atlas, the sprite is set to none and false is returned, so callers can
    /// tell a fallback is shown.
    /// </summary>
    public static bool SetSprite(UISprite sprite, string atlas, string spriteName)
    {
        if (sprite == null)
        {
            return false;
        }
        GameObject atlasGo = ResourcesManager.Instance.LoadUIAtlas(atlas);
        if (atlasGo == null)
        {
            return false;
        }

        UIAtlas tempAtlas = atlasGo.GetComponent<UIAtlas>();
        if (tempAtlas != null)
        {
            sprite.atlas = tempAtlas;
            sprite.spriteName = spriteName;
            if (!sprite.isValid)
            {
                sprite.spriteName = "none";
                return false;
            }
            return true;
        }
        return false;
    }


    public static string GetLanguageText(string language, params object[] args)
    {
        string content = string.Empty;
        string textContent = DataManager.Instance.LanguageContainer.GetText(language);
        // A format string that does not match its arguments is logged and returned unformatted;
        // with no arguments no formatting is done, so literal braces survive.
        if (args != null && args.Length > 0)
        {
            try
            {
                content = string.Format(textContent, args);
            }
            catch (Exception e)
            {
                Debuger.LogError(e.ToString());
                content = textContent;
            }
        }
        else
        {
            content = textContent;
        }
        // The two-character sequence backslash-n stored in text data becomes a real line break.
        return content.Replace("\\n","\n");
    }


    public static void ShowStateByOffTime(int offTime, UILabel label)
    {
        // Elapsed seconds use integer division and show the largest whole unit. For example, 90000
        // s gives 1 day, 7200 s gives 2 hours, and 59 s falls through to show 1 minute; more than
        // 30 whole days shows the month text with no number.
        int time = (int)CommonHelper.ServerTimestamp - offTime;
        if (time / (24 * 3600) != 0)
        {
            if (time / (24 * 3600) > 30)
            {
                label.text = GetLanguageText("BeforeMonthOffline");
            }
            else
            {
                label.text = (time / (24 * 3600)).ToString() + GetLanguageText("BeforeDayOffline");
            }
        }
        else if (time / (3600) != 0)
        {
            label.text = (time / (3600)).ToString() + GetLanguageText("BeforeHourOffline");
        }
        else if (time / (60) != 0)
        {
            label.text = (time / (60)).ToString() + GetLanguageText("BeforeMinuteOffline");
        }
        else
        {
            label.text = "1" + GetLanguageText("BeforeMinuteOffline");
        }
    }

    public static string GetTimeWithOutSecond(long time)
    {
        System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Appending seven zeros multiplies the seconds by 10^7, the tick unit TimeSpan takes. For
        // example, 3600 becomes 36000000000 ticks, one hour after the epoch converted to local
        // time.
        long re = long.Parse(time.ToString() + "0000000");
        System.TimeSpan toNow = new System.TimeSpan(re);
        return dt.Add(toNow).ToString("HH:mm");
    }
    public static GameObject CloneTemplate(GameObject template)
    {
        if (template == null)
            return null;
        // The copy is put under the template's parent with the same local position and scale,
        // since Instantiate alone creates it at the scene root.
        GameObject obj = GameObject.Instantiate(template) as GameObject;
        obj.transform.parent = template.transform.parent;
        obj.transform.localPosition = template.transform.localPosition;
        obj.transform.localScale = template.transform.localScale;
        return obj;
    }

    /// <summary>
    /// Entries with the same tempID and type are combined by summing num, keeping first-seen order.
    /// New AwardData objects are built, so oldList entries are not changed. For example, (12, type
    /// 3, num 2) and (12, type 3, num 5) merge into one entry with num 7.
    /// </summary>
    public static List<AwardData> GetMergeAwardList(List<AwardData> oldList)
    {
        List<AwardData> newList = new List<AwardData>();
        for (int i = 0; i < oldList.Count; i++)
        {
            bool isListed = false;
            for (int j = 0; j < newList.Count; j++)
            {
                if (newList[j].tempID == oldList[i].tempID && newList[j].type == oldList[i].type)
                {
                    newList[j].num += oldList[i].num;
                    isListed = true;
                    break;
                }
            }

            if (!isListed)
            {
                AwardData data = new AwardData();
                data.type = oldList[i].type;
                data.tempID = oldList[i].tempID;
                data.num = oldList[i].num;
                newList.Add(data);
            }
        }
        return newList;
    }
    #endregion

    #region 加载图片
    public static void SetSquarePhotoByUrl(UITexture tex, string url)
    {
        SetPhotoByUrl(tex, url, false);
    }

    public static void SetRoundPhotoByUrl(UITexture tex, string url)
    {
        SetPhotoByUrl(tex, url, true);
    }

    private static void SetPhotoByUrl(UITexture tex, string url, bool isRound)
    {
        if (tex == null)
            return;

        // A null texture or empty URL leaves everything unchanged.
        if (string.IsNullOrEmpty(url))
            return;

        // A non-empty cached name means the photo was saved earlier, so it is loaded at once
        // without a download.
        string picname = DataManager.Instance.FaceDescContainer.GetPhoto(url);//缓存的文件
        if (!string.IsNullOrEmpty(picname))
        {
            Texture2D t2d = ResourcesManager.Instance.LoadUITexture(picname);

            if(isRound)
            {
                SetRoundMaskPhoto(tex, t2d);
            }
            else
            { 
                tex.mainTexture = t2d;
            }
        }
        else
        {
            // The trailing arguments reach LoadPhotoImageFinished as one array, which must hold
            // exactly these three items.
            OTADownloadManager.Instance.LoadOTATexture(url, LoadPhotoImageFinished, tex, url, isRound);
        }
    }
    private static void LoadPhotoImageFinished(object[] args)
    {
        if (args != null && args.Length == 3)
        {
            UITexture tex = args[0] as UITexture;
            if (tex == null)
                return;

            string url = (string)args[1]; //下载的url
            bool isRound = (bool)args[2];

            // The downloaded asset is looked up by a name taken from the URL's file name, the same
            // way ActivityView does.
            string bundleName = CommonHelper.GetFileNameWithoutSuffix(url);

            Texture2D image = ResourcesManager.Instance.LoadAssetOTA<Texture2D>(bundleName);

            if (isRound)
            {
                SetRoundMaskPhoto(tex, image);
            }
            else
            {
                tex.mainTexture = image;
            }
        }
    }

    private static void SetRoundMaskPhoto(UITexture tex, Texture2D image)
    {
        if (tex == null || image == null)
            return;

        Material mat = ResourcesManager.Instance.LoadUIMaterial("PhotoMask");
        // A copy of the mask material is made only when the texture has no material, so later
        // calls keep the existing one.
        if (mat && tex.material == null)
        {
            tex.material = new Material(mat);
        }
        tex.mainTexture = image;
    }
    #endregion

    #region 公会排名奖励
    /// <summary>
    /// 公会排名钻石或者水晶的获取
    /// </summary>
    /// <param name="lab">label</param>
    /// <param name="award">itemid # 类型(1水晶 2钻石 3道具)# 数量</param>
    /// <param name="gOrC">1钻石，2水晶</param>
    public static bool SetRankAwardGoldOrCirstal(UILabel lab, string[] award, string gOrC)
    {
        // Each entry is itemid#type#count and needs at least two # separators. The first entry
        // whose type equals gOrC sets the label to x followed by its count, and returns true.
        for (int i = 0; i < award.Length; i++)
        {
            string[] str = award[i].Split('#');
            if (str[1] == gOrC)
            {
                lab.text = "x" + str[2];
                return true;
            }
        }
        return false;
    }
    public static void SetRankAwardItem(GameObject item, UIGrid grid, string[] award)
    {
        for (int i = 0; i < award.Length; i++)
        {
            string[] str = award[i].Split('#');
            // Types 1 and 2 are skipped; every other entry gets a new active copy of item under
            // the grid, with its icon and name from the item description.
            if (str[1] != "1" && str[1] != "2")
            {
                GameObject go = GameObject.Instantiate(item) as GameObject;
                go.transform.parent = grid.transform;
                go.SetActive(true);
                go.transform.localScale = Vector3.one;
                UISprite icon = go.transform.Find("Icon").GetComponent<UISprite>();
                UILabel name = go.transform.Find("Name").GetComponent<UILabel>();
                ItemDesc itemDesc = DataManager.Instance.ItemDescContainer.GetItemData(int.Parse(str[0]));
                 // Items with this main and sub type use a fixed egg icon instead of their
                 // resource code.
                 if (itemDesc.m_mainType == Convert.ToInt32(ItemMainType.ReduceCountDown)//消除冷却
                    && itemDesc.m_subType ==  Convert.ToInt32(ItemSubType.ReducePrepareGrow))//蛋
                 {
                     UIHelper.SetItemIcon(icon, "icon_egg3");
                 }
                 else
                 {
                     UIHelper.SetItemIcon(icon, itemDesc.m_resCode);
                 }
                name.text = itemDesc.m_name;
            }
        }
        // Repositions once after all cells are added.
        grid.Reposition();
    }
    #endregion
}
