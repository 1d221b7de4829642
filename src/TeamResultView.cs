/*
 * Shows the player's team result on two pages before ResultTeamView. Page 1 shows the own team's
 * place and badge, and its Close button switches to page 2. Page 2 shows the place, the player's
 * share of the team length and a time value, and its Confirm button hides this view and shows
 * ResultTeamView. All data comes from ResultTeamView.kOverData and BattleData.
 */
using UnityEngine;
using netData;

public class TeamResultView : IView
{
    private UILabel m_kLabel;
    private GameObject m_kObj1;
    private GameObject m_kObj2;
    private UILabel m_kTeamRank;
    private UILabel m_kPerTeam;
    private UILabel m_kTime;
    private UISprite m_kTitle;
    protected override void Init()
    {
        m_kObj1 = GetChild("1");
        m_kObj2 = GetChild("2");

        GameObject obj1 = GetChild("1/effect_tuanduisaijiesuan/JisuanAnim/Close");
        UIEventListener.Get(obj1).onClick += NextView;
        m_kLabel = this.GetChild<UILabel>("1/effect_tuanduisaijiesuan/JisuanAnim/juanjun/Mingci/Rank");
        m_kTitle = this.GetChild<UISprite>("1/effect_tuanduisaijiesuan/JisuanAnim/huizhang/huizhang");


        GameObject Obj = GetChild("2/Confirm");
        UIEventListener.Get(Obj).onClick += CloseView;
        m_kTeamRank = this.GetChild<UILabel>("2/Rank/Value");
        m_kPerTeam = this.GetChild<UILabel>("2/Sc/Value");
        m_kTime = this.GetChild<UILabel>("2/Time/Value");
    }

    protected override void OnShow()
    {
        m_kObj1.SetActive(true);
        m_kObj2.SetActive(false);

        // Stays 0 if the own team id is not in teamRank, which shows "0" and hides the badge.
        int rank = 0;
        for (int i = 0; i < ResultTeamView.kOverData.teamRank.Count; i++)
        {
            if (ResultTeamView.kOverData.teamRank[i] == BattleData.Instance().battleTeamId)
            {
                rank = i + 1;
            }
        }
        m_kLabel.text = rank.ToString();
        // Badges exist only for places 1 to 3; any other rank hides the badge sprite.
        m_kTitle.enabled = rank >= 1 && rank <= 3;
        if (rank == 1)
        {
            m_kTitle.spriteName = "individual_tb_7";
        }
        else if (rank == 2)
        {
            m_kTitle.spriteName = "individual_tb_8";
        }
        else if (rank == 3)
        {
            m_kTitle.spriteName = "individual_tb_9";
        }

        float totalLen = 0;
        for (int i = 0; i < ResultTeamView.kOverData.rankList.Count; i++)
        {
            RoomCharInfoData tempData = ResultTeamView.kOverData.rankList[i];
            // The team total is summed over rankList entries whose teamId equals the player's own.
            if (tempData.teamId == ResultTeamView.kOverData.myInfo.teamId)
            {
                totalLen += tempData.foodLength;
            }
        }
        m_kTeamRank.text = rank.ToString();
        // Example: an own length of 37 in a team total of 120 gives 0.30833; times 1000 and cut to
        // int gives 308, and divided by 10 gives 30.8%.
        m_kPerTeam.text = ((int)((ResultTeamView.kOverData.myInfo.foodLength / totalLen) * 1000) / 10.0f).ToString() + "%";
            // timeLeft is divided by 1000 before GetTimeFormat2 formats it.
            m_kTime.text = CommonHelper.GetTimeFormat2( BattleData.Instance().timeLeft / 1000.0f );
    }

    private void NextView(GameObject go)
    {
        m_kObj1.SetActive(false);
        m_kObj2.SetActive(true);
    }
    
    private void CloseView(GameObject go)
    {
        Hide();
        GUIManager.Instance.ShowView<ResultTeamView>();
    }

    public override EscapeState OnEscape()
    {
        // Escape is answered with EscapeState.Wait; the pages change only through the Close and
        // Confirm buttons.
        return EscapeState.Wait;
    }
}
