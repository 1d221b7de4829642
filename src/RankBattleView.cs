/*
 * Drives the ranked-battle screen. Init binds NGUI widgets by child path, wires click handlers and
 * fills the static reward panels from config once. OnShow refreshes season stats, the dan badge,
 * the experience bar and the award-box states from the static kRankData and
 * GamePlayer.Instance.Dan. Matching is shared state: StartMatch and Update send start requests,
 * while OnReceiveLogicEvent switches m_IsMatching and the timer from server events. Sub-panels for
 * season awards, rule text and rank details replace the info panel while open, and bring the
 * matching panel back on close.
 */
using System;
using UnityEngine;

public class RankBattleView : IView
{
    /// <summary>
    /// Static and set from outside; Init reads its order to choose the season config, and OnShow
    /// returns early while it is null.
    /// </summary>
    public static netData.CharDanData kRankData;        //玩家信息
    /// <summary>
    /// Read by Update to decide whether to resend, and by the Close handlers to decide whether the
    /// matching panel comes back.
    /// </summary>
    private bool m_IsMatching = false;                  //是否匹配中
    /// <summary>
    /// Season config for kRankData.order, loaded once in Init and reused by OnShow for the season
    /// name.
    /// </summary>
    private RankedGameDesc kRankedGameDesc;

    public override EscapeState OnEscape()
    {
        // Escape input gets EscapeState.Wait; this screen closes through its Close button and
        // CloseView.
        return EscapeState.Wait;
    }
    //--------------------------------
    //战绩情况
    //---------------------------------
    #region 排位赛
    private GameObject m_kObjMatching;
    private UILabel m_kLabMatchingTime;

    private GameObject m_kObjPlayInfo;                  //个人信息Obj

    private UILabel m_kLabSeasonName;                   //赛季名称
    private UILabel m_kLabWin;                          //胜利
    private UILabel m_kLabLose;                         //失败
    private UILabel m_kLabWinPer;                       //胜率
    private UILabel m_kLabCapTimes;                     //冠军
    private UILabel m_kLabTotalKill;                    //总击杀
    private UILabel m_kLabMaxSKill;                     //最多连击
    private UILabel m_kLabMaxLength;                    //最长长度

    private UISprite m_kSpRank;                         //段位
    private UISprite m_kSpRank1;                        //段位等级
    private UISprite m_kSpRank2;                        //级数
    private UISlider m_kSlExp;                          //经验条
    private GameObject m_kObjExpT;
    private UILabel m_kLabExp;                          //经验值

    private UILabel m_kLabJionTimes;                    //参与次数
    private UISprite m_kSpJoinAward;                    //参与奖励
    private UISprite m_kSpChampionAward;                //冠军奖励
    private UISprite m_kSpJoinIcon;                     //参与奖励Icon
    private UISprite m_kSpChampionIcon;                 //冠军奖励Icon
    private GameObject m_kSpChampionAnim;               //冠军领取提示动画

    private GameObject m_kObjEffectOpenBox;             //领取奖励Mask

    //--------------------------------
    //段位详情
    //---------------------------------
    private GameObject m_kObjRole;                      //Obj
    private UILabel m_kLabRole;                         //说明
    //赛季奖励
    private GameObject m_kObjSeason;                    //Obj

    private UILabel m_kLabJionZhuanShiGold;             //参与奖励钻石
    private UILabel m_kLabJionZhuanShiCristal;          //参与奖励钻晶
    private UILabel m_kLabJionBaiJinGold;               //参与奖励白金
    private UILabel m_kLabJionBaiJinCristal;            //参与奖励白金
    private UILabel m_kLabJionHuangJinGold;             //参与奖励黄金
    private UILabel m_kLabJionHuangJinCristal;          //参与奖励黄金
    private UILabel m_kLabJionBaiYingGold;              //参与奖励白银
    private UILabel m_kLabJionBaiYingCristal;           //参与奖励白银
    private UILabel m_kLabJionQingTongGold;             //参与奖励青铜
    private UILabel m_kLabJionQingTongCristal;          //参与奖励青铜

    private GameObject m_kItem;                         //预设道具

    private UILabel m_kLab1rdGold;                      //赛季奖励钻石
    private UILabel m_kLab1rdCristal;                   //赛季奖励钻晶
    private UIGrid m_kGrid1rd;                          //赛季奖励装备

    private UILabel m_kLab2rdGold;                      //赛季奖励钻石
    private UILabel m_kLab2rdCristal;                   //赛季奖励钻晶
    private UIGrid m_kGrid2rd;                          //赛季奖励装备

    private UILabel m_kLab3rdGold;                      //赛季奖励钻石
    private UILabel m_kLab3rdCristal;                   //赛季奖励钻晶
    private UIGrid m_kGrid3rd;                          //赛季奖励装备


    //--------------------------------
    //天梯详情
    //---------------------------------
    private GameObject m_kObjRank;                      //Obj

    private UISprite m_kSpRankInRankDetails;            //当前段位
    private UISprite m_kSpRank1InRankDetails;           //当前段位
    private UISprite m_kSpRank2InRankDetails;           //当前段位
    private UILabel m_kLabScInRankDetails;              //当前段位评语

    /// <summary>
    /// Dan shown in the rank-details panel; OnShow starts it at the player's dan and the arrow
    /// buttons move it within 1 to 25.
    /// </summary>
    private int currentDan;                             //当前显示段位
    /// <summary>
    /// Index 0 holds the node for digit 5 and index 4 the node for digit 1, following the reverse
    /// loop in Init.
    /// </summary>
    private UISprite[] m_kSpRankNums;                   //当前段位数字
    private GameObject[] m_kObjRankBk;                  //当前段位背景
    /// <summary>
    /// There are four promotion lines between five levels; index 0 is the line from 5 to 4.
    /// </summary>
    private GameObject[] m_kObjRankTo;                  //晋升线
    private const int m_nRankCount = 5;                 //当前段位总数

    private GameObject m_kObjLeft;                      //左按钮
    private GameObject m_kObjRight;                     //右按钮
    #endregion

    protected override void Init()
    {
        m_StackMode = StackMode.OverMain;//弹出方式
        m_Layer = UILayer.Layer1;
        NeedUpdate = true;

        //战绩情况
        m_kObjMatching = GetChild("Matching");
        // Timer label inside the quit button; Update writes elapsed seconds to it and the matching
        // event resets it to "0".
        m_kLabMatchingTime = GetChild<UILabel>("Matching/btn_quitMatch/Time");
        m_kObjPlayInfo = GetChild("SeasonInfo");
        m_kLabSeasonName = GetChild<UILabel>("SeasonInfo/Name");
        m_kLabWin = GetChild<UILabel>("SeasonInfo/Win");
        m_kLabLose = GetChild<UILabel>("SeasonInfo/Lost");
        m_kLabWinPer = GetChild<UILabel>("SeasonInfo/WinPer");
        m_kLabCapTimes = GetChild<UILabel>("SeasonInfo/Champion");
        m_kLabTotalKill = GetChild<UILabel>("SeasonInfo/TotalKill");
        m_kLabMaxSKill = GetChild<UILabel>("SeasonInfo/Kill");
        m_kLabMaxLength = GetChild<UILabel>("SeasonInfo/Length");
        m_kSpRank = GetChild<UISprite>("SeasonInfo/RankLevSp");
        m_kSpRank1 = GetChild<UISprite>("SeasonInfo/RankLevSp/Rank1");
        m_kSpRank2 = GetChild<UISprite>("SeasonInfo/RankLevSp/Rank2");
        m_kSlExp = GetChild<UISlider>("SeasonInfo/Exp");
        m_kObjExpT = GetChild("SeasonInfo/Exp/T");
        m_kLabExp = GetChild<UILabel>("SeasonInfo/Exp/LabExp");

        m_kLabJionTimes = GetChild<UILabel>("SeasonInfo/LabJionTimes");
        m_kSpJoinAward = GetChild<UISprite>("SeasonInfo/JoinAward");
        m_kSpChampionAward = GetChild<UISprite>("SeasonInfo/ChampionAward");
        m_kSpJoinIcon = GetChild<UISprite>("SeasonInfo/JoinAward/Icon");
        m_kSpChampionIcon = GetChild<UISprite>("SeasonInfo/ChampionAward/Icon");
        m_kSpChampionAnim = GetChild("SeasonInfo/ChampionAward/effect_baoxiangdoudong");


        // Overlay shown by OpenCanpAward; a click on its Mask child claims the champion award, so
        // claiming takes two clicks.
        m_kObjEffectOpenBox = GetChild("SeasonInfo/BoxOpenEffect");
        GameObject kMask = GetChild("SeasonInfo/BoxOpenEffect/Mask");
        UIEventListener.Get(kMask).onClick = GetCanpAward;

        GameObject kStart = GetChild("SeasonInfo/Start");

        GameObject kSeaonAward = GetChild("SeasonInfo/SeasonAward");
        UIEventListener.Get(kSeaonAward).onClick = OpenSeasonDetails;
        // A click on the badge opens rank details at the dan that OnShow last set.
        UIEventListener.Get(m_kSpRank.gameObject).onClick = OpenRankDetails;
        GameObject kRole = GetChild("SeasonInfo/Role");
        UIEventListener.Get(kRole).onClick = OpenRoleDetails;
        UIEventListener.Get(m_kSpJoinAward.gameObject).onClick = GetJoinAward;
        UIEventListener.Get(m_kSpChampionAward.gameObject).onClick = OpenCanpAward;

        // The Start button is fetched again here to attach the match handler.
        GameObject kStartMatch = GetChild("SeasonInfo/Start");
        UIEventListener.Get(kStartMatch).onClick = StartMatch;
        GameObject kQuitMatch = GetChild("Matching/btn_quitMatch");
        UIEventListener.Get(kQuitMatch).onClick = QuitMatch;

        GameObject kStepClose = GetChild("SeasonInfo/Close");
        UIEventListener.Get(kStepClose).onClick = CloseView;

        //--------------------------------
        //段位说明
        //---------------------------------
        m_kObjRole = GetChild("RoleDetails");
        m_kLabRole = GetChild<UILabel>("RoleDetails/RoleDetails");
        // The rule text is set once from the language key "RankRule" and is not refreshed in
        // OnShow.
        m_kLabRole.text = DataManager.Instance.LanguageContainer.GetText("RankRule");

        GameObject kCloseRoleDetails = GetChild("RoleDetails/Confirm");
        UIEventListener.Get(kCloseRoleDetails).onClick = CloseRoleDetails;

        //赛季奖励
        m_kObjSeason = GetChild("AwardDetails");
        //排位参与奖励
        m_kLabJionZhuanShiGold = GetChild<UILabel>("AwardDetails/Right/Grid/ZhuanShi/Gold");
        m_kLabJionZhuanShiCristal = GetChild<UILabel>("AwardDetails/Right/Grid/ZhuanShi/Cristal");
        m_kLabJionBaiJinGold = GetChild<UILabel>("AwardDetails/Right/Grid/BaiJin/Gold");
        m_kLabJionBaiJinCristal = GetChild<UILabel>("AwardDetails/Right/Grid/BaiJin/Cristal");
        m_kLabJionHuangJinGold = GetChild<UILabel>("AwardDetails/Right/Grid/HuangJin/Gold");
        m_kLabJionHuangJinCristal = GetChild<UILabel>("AwardDetails/Right/Grid/HuangJin/Cristal");
        m_kLabJionBaiYingGold = GetChild<UILabel>("AwardDetails/Right/Grid/BaiYing/Gold");
        m_kLabJionBaiYingCristal = GetChild<UILabel>("AwardDetails/Right/Grid/BaiYing/Cristal");
        m_kLabJionQingTongGold = GetChild<UILabel>("AwardDetails/Right/Grid/QingTong/Gold");
        m_kLabJionQingTongCristal = GetChild<UILabel>("AwardDetails/Right/Grid/QingTong/Cristal");

        //排位赛奖励
        m_kItem = GetChild("AwardDetails/Left/Scroll View/Item");           //添加的Item

        //第一名奖励
        m_kLab1rdGold = GetChild<UILabel>("AwardDetails/Left/Scroll View/1rd/PlayInfo/Gold");
        m_kLab1rdCristal = GetChild<UILabel>("AwardDetails/Left/Scroll View/1rd/PlayInfo/Cristal");
        m_kGrid1rd = GetChild<UIGrid>("AwardDetails/Left/Scroll View/1rd/PlayInfo/Grid");
        //第二名奖励
        m_kLab2rdGold = GetChild<UILabel>("AwardDetails/Left/Scroll View/2rd/PlayInfo/Gold");
        m_kLab2rdCristal = GetChild<UILabel>("AwardDetails/Left/Scroll View/2rd/PlayInfo/Cristal");
        m_kGrid2rd = GetChild<UIGrid>("AwardDetails/Left/Scroll View/2rd/PlayInfo/Grid");
        //三名奖励
        m_kLab3rdGold = GetChild<UILabel>("AwardDetails/Left/Scroll View/3rd/PlayInfo/Gold");
        m_kLab3rdCristal = GetChild<UILabel>("AwardDetails/Left/Scroll View/3rd/PlayInfo/Cristal");
        m_kGrid3rd = GetChild<UIGrid>("AwardDetails/Left/Scroll View/3rd/PlayInfo/Grid");

        GameObject kCloseSeasonView = GetChild("AwardDetails/Close");
        UIEventListener.Get(kCloseSeasonView).onClick = CloseSeasonDetails;

        //--------------------------------
        //段位详情
        //---------------------------------
        m_kSpRankNums = new UISprite[m_nRankCount];
        // Both arrays are sized by m_nRankCount; the line array has one fewer slot because lines
        // sit between neighbouring levels.
        m_kObjRankBk = new GameObject[m_nRankCount];
        m_kObjRankTo = new GameObject[m_nRankCount - 1];
        m_kObjRank = GetChild("RankDetails");
        m_kSpRankInRankDetails = GetChild<UISprite>("RankDetails/RankLevSp");
        m_kSpRank1InRankDetails = GetChild<UISprite>("RankDetails/RankLevSp/Rank1");
        m_kSpRank2InRankDetails = GetChild<UISprite>("RankDetails/RankLevSp/Rank2");
        m_kLabScInRankDetails = GetChild<UILabel>("RankDetails/LabSc");
        // i counts from 5 down to 1, so index 0 binds "5Num"/"5Bk" and index 4 binds "1Num"/"1Bk";
        // SetRankDetails relies on this order.
        for (int i = m_nRankCount; i > 0; i--)
        {
            m_kSpRankNums[m_nRankCount - i] = GetChild<UISprite>("RankDetails/" + i + "Num");
            m_kObjRankBk[m_nRankCount - i] = GetChild("RankDetails/" + i + "Bk");
        }
        for (int i = m_nRankCount; i > 1; i--)
        {
            // With i from 5 to 2, this binds "5To4" at index 0 through "2To1" at index 3.
            m_kObjRankTo[m_nRankCount - i] = GetChild("RankDetails/" + i + "To" + (i - 1));
        }
        GameObject kCloseRankDetails = GetChild("RankDetails/Confirm");
        UIEventListener.Get(kCloseRankDetails).onClick = CloseRankDetails;
        m_kObjLeft = GetChild("RankDetails/Left");
        UIEventListener.Get(m_kObjLeft).onClick = LeftRankDetails;
        m_kObjRight = GetChild("RankDetails/Right");
        UIEventListener.Get(m_kObjRight).onClick = RightRankDetails;


        // Loaded only when not yet cached; kRankData must already be set here, because its order
        // selects the season.
        if (kRankedGameDesc == null)
        {
            kRankedGameDesc = DataManager.Instance.RankedGameContainer.GetRankedGameData(kRankData.order);
        }
        //--------------------------------
        //參與獎勵
        //---------------------------------
        RankedJoinAwardDesc kJoinAward1 = DataManager.Instance.RankedJoinAwardContainer.GetRankedJoinAwardData(kRankedGameDesc.m_zuanshi);
        // Each tier's join-award id from the season config yields an award list; its "2" entry
        // fills the Gold label and its "1" entry the Cristal label, the same type codes the loop
        // below tests.
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionZhuanShiGold, kJoinAward1.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionZhuanShiCristal, kJoinAward1.m_award, "1");

        RankedJoinAwardDesc kJoinAward2 = DataManager.Instance.RankedJoinAwardContainer.GetRankedJoinAwardData(kRankedGameDesc.m_baijin);
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionBaiJinGold, kJoinAward2.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionBaiJinCristal, kJoinAward2.m_award, "1");

        RankedJoinAwardDesc kJoinAward3 = DataManager.Instance.RankedJoinAwardContainer.GetRankedJoinAwardData(kRankedGameDesc.m_huangjin);
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionHuangJinGold, kJoinAward3.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionHuangJinCristal, kJoinAward3.m_award, "1");

        RankedJoinAwardDesc kJoinAward4 = DataManager.Instance.RankedJoinAwardContainer.GetRankedJoinAwardData(kRankedGameDesc.m_baiyin);
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionBaiYingGold, kJoinAward4.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionBaiYingCristal, kJoinAward4.m_award, "1");

        RankedJoinAwardDesc kJoinAward5 = DataManager.Instance.RankedJoinAwardContainer.GetRankedJoinAwardData(kRankedGameDesc.m_qingtong);
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionQingTongGold, kJoinAward5.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLabJionQingTongCristal, kJoinAward5.m_award, "1");

        //--------------------------------
        //赛季奖勵
        //---------------------------------
        RankedAwardDesc kRankedAward1 = DataManager.Instance.RankedAwardContainer.GetAwardData(kRankedGameDesc.m_seasonReward, 1);
        UIHelper.SetRankAwardGoldOrCirstal(m_kLab1rdGold, kRankedAward1.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLab1rdCristal, kRankedAward1.m_award, "1");
        UIHelper.SetRankAwardItem(m_kItem, m_kGrid1rd, kRankedAward1.m_award);
        RankedAwardDesc kRankedAward2 = DataManager.Instance.RankedAwardContainer.GetAwardData(kRankedGameDesc.m_seasonReward, 2);
        UIHelper.SetRankAwardGoldOrCirstal(m_kLab2rdGold, kRankedAward2.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLab2rdCristal, kRankedAward2.m_award, "1");
        UIHelper.SetRankAwardItem(m_kItem, m_kGrid2rd, kRankedAward2.m_award);
        RankedAwardDesc kRankedAward3 = DataManager.Instance.RankedAwardContainer.GetAwardData(kRankedGameDesc.m_seasonReward, 3);
        UIHelper.SetRankAwardGoldOrCirstal(m_kLab3rdGold, kRankedAward3.m_award, "2");
        UIHelper.SetRankAwardGoldOrCirstal(m_kLab3rdCristal, kRankedAward3.m_award, "1");
        UIHelper.SetRankAwardItem(m_kItem, m_kGrid3rd, kRankedAward3.m_award);
        // Ranks 4 to 13 go to rows named 1 to 10 under 4To100/Grid; i - 3 maps rank 4 to row 1 and
        // rank 13 to row 10.
        for (int i = 4; i <= 13; i++)
        {
            RankedAwardDesc kAward = DataManager.Instance.RankedAwardContainer.GetAwardData(kRankedGameDesc.m_seasonReward, i);
            UILabel kName = GetChild<UILabel>("AwardDetails/Left/Scroll View/4To100/Grid/" + (i - 3) + "/Label");
            kName.text = kAward.m_desc;
            for (int awardIndex = 0; awardIndex < kAward.m_award.Length; awardIndex++)
            {
                // Each entry splits on '#': field 1 is the type code, field 2 is the count shown
                // after "x", and field 0 is parsed as the item id for other types.
                string[] strAward = kAward.m_award[awardIndex].Split('#');
                if (strAward[1] == "2")
                {     //金币
                    UILabel kGold = GetChild<UILabel>("AwardDetails/Left/Scroll View/4To100/Grid/" + (i - 3) + "/Grid/Gold");
                    kGold.text = "x" + strAward[2];
                    continue;
                }
                if (strAward[1] == "1")
                {     //钻石
                    UILabel kCristal = GetChild<UILabel>("AwardDetails/Left/Scroll View/4To100/Grid/" + (i - 3) + "/Grid/Cristal");
                    kCristal.text = "x" + strAward[2];
                    continue;
                }
                // Every other type writes to the row's single Other slot, so when a rank has
                // several such entries the last one is what shows.
                UISprite kOtherBk = GetChild<UISprite>("AwardDetails/Left/Scroll View/4To100/Grid/" + (i - 3) + "/Grid/Other");
                UILabel kOtherName = GetChild<UILabel>("AwardDetails/Left/Scroll View/4To100/Grid/" + (i - 3) + "/Grid/Other/Name");
                ItemDesc kItemDesc = DataManager.Instance.ItemDescContainer.GetItemData(int.Parse(strAward[0]));
                //特殊处理
                if (kItemDesc.m_mainType == 1 && kItemDesc.m_subType == 1)
                {
                    // Items with main type 1 and sub type 1 use the fixed icon "icon_egg3" instead
                    // of their m_resCode.
                    UIHelper.SetItemIcon(kOtherBk, "icon_egg3");
                }
                else
                {
                    UIHelper.SetItemIcon(kOtherBk, kItemDesc.m_resCode);
                }
                kOtherName.text = kItemDesc.m_name;
                kOtherBk.gameObject.SetActive(true);

            }

        }

        // Registers for the three server-driven events handled in OnReceiveLogicEvent.
        AddLogicEventListener(LogicEventType.RankBattleMatching);
        AddLogicEventListener(LogicEventType.RankJoinAward);
        AddLogicEventListener(LogicEventType.RankCanpAward);
    }

    protected override void OnShow()
    {
        // Nothing is refreshed until kRankData is set.
        if (kRankData == null)
            return;
        //隐藏匹配界面
        m_IsMatching = false;
        m_kObjMatching.SetActive(false);
        //个人信息界面
        m_kObjPlayInfo.SetActive(true);
        //隐藏其他界面
        m_kObjSeason.SetActive(false);
        m_kObjRole.SetActive(false);
        m_kObjRank.SetActive(false);

        // The season name is the year followed by the season config name.
        m_kLabSeasonName.text = kRankData.year.ToString() + kRankedGameDesc.m_name;
        m_kLabWin.text = DataManager.Instance.LanguageContainer.GetText("Win") + kRankData.succNum;
        m_kLabLose.text = DataManager.Instance.LanguageContainer.GetText("Lose") + kRankData.failNum;
        float temp;
        // With zero wins the division is skipped, so a player with no games shows 0 instead of
        // dividing zero by zero.
        if (kRankData.succNum == 0)
        {
            temp = 0f;
        }
        else
        {
            // Truncates to one decimal place: 2 wins and 1 loss give 0.6667 * 1000 = 666.67, cast
            // to 666, divided by 10 gives 66.6.
            temp = (int)(((float)kRankData.succNum / (float)(kRankData.failNum + kRankData.succNum)) * 1000) / 10.0f;
        }
        m_kLabWinPer.text = DataManager.Instance.LanguageContainer.GetText("Rate") + temp + "%";
        m_kLabCapTimes.text = DataManager.Instance.LanguageContainer.GetText("Crown") + kRankData.winNum;
        m_kLabTotalKill.text = DataManager.Instance.LanguageContainer.GetText("KillsNum") + kRankData.killNum;
        m_kLabMaxSKill.text = DataManager.Instance.LanguageContainer.GetText("Kills") + kRankData.comboNum;
        m_kLabMaxLength.text = DataManager.Instance.LanguageContainer.GetText("HistoryMax") + kRankData.maxLen;

        // The badge, rank and rank-number sprites come from the player's dan in GamePlayer, not
        // from kRankData.
        m_kSpRank.spriteName = DataManager.Instance.RankDescContainer.GetData(GamePlayer.Instance.Dan).m_badge;
        m_kSpRank1.spriteName = DataManager.Instance.RankDescContainer.GetData(GamePlayer.Instance.Dan).m_rank;
        m_kSpRank2.spriteName = DataManager.Instance.RankDescContainer.GetData(GamePlayer.Instance.Dan).m_rankNumber;

        int score = kRankData.score;        //当前积分
        int nextScore = 0;                  //下一级所需积分
        // The target score is the integral of the next dan; a missing next dan leaves nextScore at
        // 0.
        RankDesc x = DataManager.Instance.RankDescContainer.GetData(GamePlayer.Instance.Dan + 1);
        if (x != null)
        {
            nextScore = x.m_integral;
        }

        // At 0 (no next dan, or a config integral of 0) the bar shows full with only the current
        // score, and the T marker is hidden.
        if (nextScore == 0)
        {
            m_kLabExp.text = score.ToString();
            m_kSlExp.value = 1f;
            m_kObjExpT.SetActive(false);
        }
        else
        {
            // Example: score 150 with next 300 shows "150/300" and a bar at 0.5; the T marker
            // hides once the bar value reaches 1.
            m_kLabExp.text = score.ToString() + "/" + nextScore;
            m_kSlExp.value = (float)score / (float)nextScore;
            m_kObjExpT.SetActive(m_kSlExp.value == 1 ? false : true);
        }


        m_kLabJionTimes.text = UIHelper.GetLanguageText("Finish", kRankData.joinNum);

        ////参与奖励
        if (kRankData.joinAward == 0)
        {     //不可领取
            // Only state 1 enables the collider, so only that state can be clicked; state 2 also
            // blacks out the icon.
            m_kSpJoinAward.GetComponent<BoxCollider>().enabled = false;
            m_kSpJoinAward.spriteName = "bg_dikuang165";
            m_kSpJoinIcon.color = new Color(1f, 1f, 1f);
        }
        else if (kRankData.joinAward == 1)
        {     //可领取
            m_kSpJoinAward.GetComponent<BoxCollider>().enabled = true;
            m_kSpJoinAward.spriteName = "bg_dikuang166";
            m_kSpJoinIcon.color = new Color(1f, 1f, 1f);
        }
        else if (kRankData.joinAward == 2)
        {     //已领取
            m_kSpJoinAward.GetComponent<BoxCollider>().enabled = false;
            m_kSpJoinAward.spriteName = "bg_dikuang165";
            m_kSpJoinIcon.color = new Color(0f, 0f, 0f);
        }
        //胜利奖励
        if (kRankData.winAward == 0)
        {     //不可领取
            // In state 1 the icon is hidden and the shake animation shown instead; states 0 and 2
            // show the icon, black in state 2.
            m_kSpChampionAward.GetComponent<BoxCollider>().enabled = false;
            m_kSpChampionAward.spriteName = "bg_dikuang165";
            m_kSpChampionIcon.gameObject.SetActive(true);
            m_kSpChampionIcon.color = new Color(1f, 1f, 1f);
            m_kSpChampionAnim.SetActive(false);
        }
        else if (kRankData.winAward == 1)
        {     //可领取
            m_kSpChampionAward.GetComponent<BoxCollider>().enabled = true;
            m_kSpChampionAward.spriteName = "bg_dikuang166";
            m_kSpChampionIcon.gameObject.SetActive(false);
            m_kSpChampionAnim.SetActive(true);
        }
        else if (kRankData.winAward == 2)
        {     //已领取
            m_kSpChampionAward.GetComponent<BoxCollider>().enabled = false;
            m_kSpChampionAward.spriteName = "bg_dikuang165";
            m_kSpChampionIcon.gameObject.SetActive(true);
            m_kSpChampionIcon.color = new Color(0f, 0f, 0f);
            m_kSpChampionAnim.SetActive(false);
        }
        //段位显示相关
        currentDan = GamePlayer.Instance.Dan;
        if (currentDan == 1)
        {
            m_kObjLeft.SetActive(false);
            m_kObjRight.SetActive(true);
        }
        else if (currentDan == 25)
        {
            m_kObjLeft.SetActive(true);
            m_kObjRight.SetActive(false);
        }
        else
        {
            m_kObjLeft.SetActive(true);
            m_kObjRight.SetActive(true);
        }
        //--------------------------------
        //天梯详情
        //---------------------------------
        SetRankDetails(GamePlayer.Instance.Dan);
    }

    /// <summary>
    /// 设置段位详情
    /// </summary>
    /// <param name="dan"></param>
    private void SetRankDetails(int dan)
    {
        //头部显示
        m_kSpRankInRankDetails.spriteName = DataManager.Instance.RankDescContainer.GetData(dan).m_badge;
        // Header sprites and description come from the RankDesc of the given dan; the digit row is
        // rebuilt after them.
        m_kSpRank1InRankDetails.spriteName = DataManager.Instance.RankDescContainer.GetData(dan).m_rank;
        m_kSpRank2InRankDetails.spriteName = DataManager.Instance.RankDescContainer.GetData(dan).m_rankNumber;
        m_kLabScInRankDetails.text = DataManager.Instance.RankDescContainer.GetData(dan).m_desc;

        //计算
        string strNum = DataManager.Instance.RankDescContainer.GetData(dan).m_rankNumber;
        // The digit sprite prefix is m_rankNumber without its last character; the digits 5 down to
        // 1 are appended to it below.
        strNum = strNum.Substring(0, strNum.Length - 1);          //去掉最后一位数字
        // Position within a group of five: dan 7 gives 2, and dan 10 gives 0, which becomes 5.
        int showNumsCount = dan % m_nRankCount;
        showNumsCount = showNumsCount == 0 ? m_nRankCount : showNumsCount;

        for (int i = 0; i < m_nRankCount; i++)
        {
            m_kSpRankNums[i].spriteName = strNum + (m_nRankCount - i);
            // Backgrounds show for the first showNumsCount slots, meaning levels 5 downward; dan 7
            // lights "5Bk" and "4Bk".
            if (i < showNumsCount)
            {
                m_kObjRankBk[i].SetActive(true);
            }
            else
            {
                m_kObjRankBk[i].SetActive(false);
            }
        }
        for (int i = 0; i < m_nRankCount - 1; i++)
        {
            // One line fewer than backgrounds is shown: dan 7 shows only "5To4", dan 10 shows all
            // four.
            if (i < showNumsCount - 1)
            {
                m_kObjRankTo[i].SetActive(true);
            }
            else
            {
                m_kObjRankTo[i].SetActive(false);
            }
        }
    }

    public override void Update()
    {
        // Whole seconds since m_MatchingStartTime; the label is written only when its text would
        // change.
        float time = (int)(Time.realtimeSinceStartup - m_MatchingStartTime);
        if (time.ToString() != m_kLabMatchingTime.text)
        {
            m_kLabMatchingTime.text = time.ToString();
        }

        if (m_IsMatching)
        {          //匹配中
            float yy = Time.realtimeSinceStartup-m_MatchingSendTime;
            // While matching, the start request is sent again once more than 5 seconds have passed
            // since the last send from StartMatch or this branch.
            if (yy > 5)
            {
                NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankBattleStart();
                m_MatchingSendTime = Time.realtimeSinceStartup;
            }
        }
    }

    /// <summary>
    /// Set when a matching event switches matching on from off.
    /// </summary>
    private float m_MatchingStartTime;
    /// <summary>
    /// Time of the last start request, set by StartMatch and by each resend in Update.
    /// </summary>
    private float m_MatchingSendTime;

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        // EventObject[0] carries the matching flag as a bool.
        if (package.EventType == LogicEventType.RankBattleMatching)
        {
            //收到是否正在匹配
            if ((bool)package.EventObject[0] == true)
            {
                //显示匹配中Obj
                m_kObjMatching.SetActive(true);
                m_kLabMatchingTime.text = "0";
                // The start time is reset only on a change from not matching to matching, so
                // repeated true events keep the count going; Update overwrites the "0" on the next
                // change.
                if (m_IsMatching != (bool)package.EventObject[0])
                {
                    m_MatchingStartTime = Time.realtimeSinceStartup;
                }
            }
            else
            {
                //隐藏匹配中Obj
                m_kObjMatching.SetActive(false);
            }
            // Stored after the comparison above, which needs the previous value.
            m_IsMatching = (bool)package.EventObject[0];
        }
        else if (package.EventType == LogicEventType.RankJoinAward)
        {
            // Join award confirmed: the same look as state 2 in OnShow.
            m_kSpJoinAward.GetComponent<BoxCollider>().enabled = false;
            m_kSpJoinAward.spriteName = "bg_dikuang165";
            m_kSpJoinIcon.color = new Color(0f, 0f, 0f);
        }
        else if (package.EventType == LogicEventType.RankCanpAward)
        {
            // Champion award confirmed: the same look as winAward state 2 in OnShow.
            m_kSpChampionAward.GetComponent<BoxCollider>().enabled = false;
            m_kSpChampionAward.spriteName = "bg_dikuang165";
            m_kSpChampionIcon.gameObject.SetActive(true);
            m_kSpChampionIcon.color = new Color(0f, 0f, 0f);
            m_kSpChampionAnim.SetActive(false);
        }
    }

    private void StartMatch(GameObject go)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankBattleStart();
        // Records the send time, so the 5-second resend in Update counts from here; the matching
        // panel waits for the RankBattleMatching event.
        m_MatchingSendTime = Time.realtimeSinceStartup;
    }

    private void QuitMatch(GameObject go)
    {
        // Only sends the request; the panel hides when a RankBattleMatching event with false
        // arrives.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankMatchQuit();
    }

    private void OpenSeasonDetails(GameObject go)
    {
        //隐藏主菜单
        m_kObjPlayInfo.SetActive(false);
        // Sub-panels hide the info and matching panels without stopping matching; the Close
        // handlers restore the matching panel from m_IsMatching.
        m_kObjMatching.SetActive(false);
        m_kObjSeason.SetActive(true);
    }

    private void CloseSeasonDetails(GameObject go)
    {
        m_kObjPlayInfo.SetActive(true);
        m_kObjMatching.SetActive(m_IsMatching);
        m_kObjSeason.SetActive(false);
    }

    private void OpenRankDetails(GameObject go)
    {
        m_kObjPlayInfo.SetActive(false);
        m_kObjMatching.SetActive(false);
        m_kObjRank.SetActive(true);
    }

    private void CloseRankDetails(GameObject go)
    {
        m_kObjPlayInfo.SetActive(true);
        m_kObjMatching.SetActive(m_IsMatching);
        m_kObjRank.SetActive(false);
    }

    private void LeftRankDetails(GameObject go)
    {
        currentDan--;
        // Clamping keeps the dan within 1 to 25, so a press at an edge redraws the same dan.
        currentDan = Mathf.Clamp(currentDan, 1, 25);
        if (currentDan == 1)
        {
            m_kObjLeft.SetActive(false);
            m_kObjRight.SetActive(true);
        }
        else if (currentDan == 25)
        {
            m_kObjLeft.SetActive(true);
            m_kObjRight.SetActive(false);
        }
        else
        {
            m_kObjLeft.SetActive(true);
            m_kObjRight.SetActive(true);
        }
        SetRankDetails(currentDan);
    }

    private void RightRankDetails(GameObject go)
    {
        // Mirrors LeftRankDetails, moving up one dan.
        currentDan++;
        currentDan = Mathf.Clamp(currentDan, 1, 25);

        if (currentDan == 1)
        {
            m_kObjLeft.SetActive(false);
            m_kObjRight.SetActive(true);
        }
        else if (currentDan == 25)
        {
            m_kObjLeft.SetActive(true);
            m_kObjRight.SetActive(false);
        }
        else
        {
            m_kObjLeft.SetActive(true);
            m_kObjRight.SetActive(true);
        }

        SetRankDetails(currentDan);
    }

    private void OpenRoleDetails(GameObject go)
    {
        m_kObjPlayInfo.SetActive(false);
        m_kObjMatching.SetActive(false);
        m_kObjRole.SetActive(true);
    }

    private void CloseRoleDetails(GameObject go)
    {
        m_kObjPlayInfo.SetActive(true);
        m_kObjMatching.SetActive(m_IsMatching);
        m_kObjRole.SetActive(false);
    }

    private void GetJoinAward(GameObject go)
    {
        // Sends the request only; the box look changes when the RankJoinAward event arrives.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankJoinAward();
    }

    private void OpenCanpAward(GameObject go)
    {
        // Only shows the overlay; the request is sent from the mask click in GetCanpAward.
        m_kObjEffectOpenBox.SetActive(true);
    }

    private void GetCanpAward(GameObject go)
    {
        m_kObjEffectOpenBox.SetActive(false);
        // The overlay is hidden before the request; the box look changes when the RankCanpAward
        // event arrives.
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqRankCanpAward();
    }

    private void CloseView(GameObject obj)
    {
        // Hides the view without sending a quit-matching request.
        Hide();
    }

    
}
