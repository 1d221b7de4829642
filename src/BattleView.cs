/*
 * Wires the HUD widgets and the logic events it listens to in Init. Each event then reads its
 * figures from the BattleData singleton, and Update refreshes the clock and ping every frame.
 * Touch, boost, revive and exit handlers pass input on to the loaded BattleNetLogic. m_fLastAngle
 * is the only state shared between the steering handlers and the revive event: a successful revive
 * clears it.
 */
using System.Text;
using UnityEngine;
using netData;

/// <summary>
/// HUD of the network battle. Steering, boost, revive and exit are requests to the battle server
/// (the snake moves only by its replies); it shows the time, ranking, kills, onlookers and ping.
/// </summary>
public class BattleView : IView
{
    UILabel m_kTimeLabel;
    UILabel m_kKillLabel;
    UILabel m_kMessageLabel;
    UILabel m_kRankLabel;
    UILabel m_kSelfRankLabel;
    UILabel m_kLookerLabel;
    UILabel m_kNetLabel;
    GameObject m_kDeadObj;
    UILabel m_kKillBySomeOneLabel;
    /// <summary>
    /// Last heading sent, in degrees; below 0 when none has been sent since the (re)spawn.
    /// </summary>
    float m_fLastAngle = -1;

    public override EscapeState OnEscape()
    {
        return EscapeState.Wait;
    }

    protected override void Init()
    {
        NeedUpdate = true;
        m_kTimeLabel = GetChild<UILabel>("Time/TimeLab");
        m_kKillLabel = GetChild<UILabel>("Time/Kill");
        m_kMessageLabel = GetChild<UILabel>("Message/Label");
        m_kRankLabel = GetChild<UILabel>("Rank/RankLab");
        m_kSelfRankLabel = GetChild<UILabel>("Rank/SelfLab");
        m_kLookerLabel = GetChild<UILabel>("Onlooker/Label");
        m_kNetLabel = GetChild<UILabel>("SmallMap/Net/Label");
        m_kDeadObj = GetChild("Dead");
        m_kKillBySomeOneLabel = GetChild<UILabel>("Dead/KillBySomeone");
        // The death panel stays hidden until a Battle_Killed event opens it, and Revive_Suc closes
        // it again.
        m_kDeadObj.SetActive(false);

        UIEventListener.Get(GetChild("Dead/Resurrection")).onClick += OnResurrection;
        UIEventListener.Get(GetChild("Dead/Back")).onClick += OnExitClick;
        UIEventListener.Get(GetChild("SmallMap/CloseGame")).onClick += OnExitClick;
        // Both boost buttons share one handler that forwards the press state. Pressing sends true
        // and releasing sends false, so the boost lasts as long as the button is held.
        UIEventListener.Get(GetChild("SpeedUpLeft/Sprite")).onPress += OnPressSpeedUp;
        UIEventListener.Get(GetChild("SpeedUpRight/Sprite")).onPress += OnPressSpeedUp;
        GameObject wheel = GetChild("Move");
        // Press and drag both steer: a touch on the wheel sets the heading at once, and dragging
        // keeps updating it.
        UIEventListener.Get(wheel).onPress += OnPress;
        UIEventListener.Get(wheel).onDrag += OnDrag;

        AddLogicEventListener(LogicEventType.Battle_Rank_Update);
        AddLogicEventListener(LogicEventType.Battle_Kill);
        AddLogicEventListener(LogicEventType.Battle_Killed);
        AddLogicEventListener(LogicEventType.Revive_Suc);
        AddLogicEventListener(LogicEventType.Add_Onlooker);
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.Battle_Rank_Update)
        {
            SnakesRankData data = BattleData.Instance().kSnakesRankData;
            StringBuilder sb = new StringBuilder();
            // Only the first ten entries are listed, one per line with no trailing newline; an
            // entry reads rank, name, length and the "Meter" text, for example "1 Bob 25" followed
            // by that text.
            for (int i = 0; i < data.list.Count && i < 10; i++)
            {
                if (i > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(data.list[i].myRank).Append(' ').Append(data.list[i].name).Append(' ')
                  .Append(data.list[i].foodLength).Append(DataManager.Instance.LanguageContainer.GetText("Meter"));
            }
            m_kRankLabel.text = sb.ToString();
            // The player's own rank is shown separately, so it is visible even when it falls
            // outside the top ten.
            m_kSelfRankLabel.text = data.myRank.ToString();
        }
        else if (package.EventType == LogicEventType.Battle_Kill)
        {
            m_kKillLabel.text = UIHelper.GetLanguageText("BattleKillNum", BattleData.Instance().killTotal);
            m_kMessageLabel.text = package.EventObject[0] as string;
        }
        else if (package.EventType == LogicEventType.Battle_Killed)
        {
            // An empty killer name is a death with no killer.
            string killer = package.EventObject[0] as string;
            // The killer name is passed as the text argument in both cases.
            m_kKillBySomeOneLabel.text = UIHelper.GetLanguageText(killer == string.Empty ? "Suicide" : "KillBySomeOne", killer);
            m_kDeadObj.SetActive(true);
        }
        else if (package.EventType == LogicEventType.Revive_Suc)
        {
            m_kDeadObj.SetActive(false);
            // Clearing the last heading makes the first touch after a respawn always send a move
            // request.
            m_fLastAngle = -1;
        }
        else if (package.EventType == LogicEventType.Add_Onlooker)
        {
            m_kLookerLabel.text = BattleData.Instance().lookers.ToString();
        }
    }

    public override void Update()
    {
        // timeLeft is in milliseconds and the formatter takes seconds, so 90000 becomes 90.
        m_kTimeLabel.text = CommonHelper.GetTimeFormat(BattleData.Instance().timeLeft / 1000f);
        m_kNetLabel.text = BattleData.Instance().nDelaytime + "ms";
    }

    void OnPress(GameObject go, bool state)
    {
        // Only the press-down steers; the release passes false and is ignored.
        if (state)
        {
            SteerToTouch();
        }
    }

    void OnDrag(GameObject go, Vector2 delta)
    {
        SteerToTouch();
    }

    /// <summary>
    /// The snake sits at the screen centre, so the touch's offset from the centre is the heading;
    /// it is sent in degrees, 0 to 360 counter-clockwise from +x, when it turns by a degree or more.
    /// </summary>
    void SteerToTouch()
    {
        Vector2 dir = UICamera.currentTouch.pos - NGUITools.screenSize * 0.5f;
        // A touch exactly at the screen centre has no direction, so nothing is sent.
        if (dir.sqrMagnitude == 0)
        {
            return;
        }
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        // Atan2 returns -180..180, so negative angles are shifted into 0..360; straight down, -90,
        // becomes 270.
        if (angle < 0)
        {
            angle += 360;
        }
        // With 45 last sent, a touch at 45.6 is not sent but one at 46.2 is.
        if (m_fLastAngle < 0 || Mathf.Abs(angle - m_fLastAngle) >= 1f)
        {
            m_fLastAngle = angle;
            NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqSnakeMoveTo(angle);
        }
    }

    void OnPressSpeedUp(GameObject go, bool state)
    {
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqSnakeSpeedUp(state);
    }

    void OnResurrection(GameObject go)
    {
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqReviveSnake();
    }

    void OnExitClick(GameObject go)
    {
        NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqExitBattle();
    }
}
