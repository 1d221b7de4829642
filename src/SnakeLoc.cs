using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Snake of the single-player battle, the player's or a robot's. Each LogicUpdate moves its head
/// one fixed step (GlobalConfig Speed, in units per second, times clientFrameInterval) and turns it
/// toward the target direction by at most AngleSpeed degrees per second; each frame eases the
/// sprites toward that path.
/// </summary>
public class SnakeLoc : SnakeObj
{
    /// <summary>
    /// Milliseconds before a dead robot comes back (BattleMainLoc counts deadTime down).
    /// </summary>
    const int ROBOT_REVIVE_TIME = 3000;
    /// <summary>
    /// Seconds a snake that has just spawned or revived is protected; no table gives it.
    /// </summary>
    const float INVINCIBLE_TIME = 3f;

    SnakeDataLoc m_kData;
    Vector2 m_kTargetDir;
    bool m_bIsSpeedUp;
    bool m_bIsDead;
    bool m_bInCamera = true;
    TextMesh m_kText;
    float m_fStep;
    float m_fMaxTurn;
    float m_fInvincibleEnd;
    BattlefieldDesc m_kFieldDesc;
    float m_fSpeedExpense;
    float m_fSpeedMakeTime;

    public SnakeLoc(SnakeDataLoc data, Vector2 headPos, float angle, int bodyCount)
        : base(data.name, headPos.x, headPos.y, angle, InitPath(headPos, angle, bodyCount), bodyCount + 1, data.headRes, data.eyeRes, data.tipRes, data.bodyRes, data.ghostRes, data.lightRes)
    {
        m_kData = data;
        // Energy is the length shown in metres; a new snake's is its path length, so the player's
        // (SnakeLength points) starts at scale 1.
        m_kData.energy = m_nEnergy;
        // The kill count is per life, so the first kill of each life shows no streak.
        m_kData.kill = 0;
        m_fStep = GetStep();
        m_fMaxTurn = DataManager.Instance.GlobalDescContainer.GetSnakeAngleSpeed() * BattleConstant.clientFrameInterval;
        m_fInvincibleEnd = Time.time + INVINCIBLE_TIME;
        m_kFieldDesc = DataManager.Instance.BattlefieldDescContainer.GetData(BattleDataLoc.Instance().battleTempId);

        // A pooled head keeps its old rotation, so the heading is set from the angle itself.
        m_kCurrentDir = Quaternion.AngleAxis(angle, Vector3.forward) * Vector2.right;
        m_kHeadTrans.right = m_kCurrentDir;
        m_kTargetDir = m_kCurrentDir;

        m_kText = m_kHeadTrans.Find("Name").GetComponent<TextMesh>();
        m_kText.gameObject.SetActive(true);
        if (data.region != 0)
        {
            m_kText.text = data.name + "\n" + DataManager.Instance.ProvincialContainer.GetProvinceById(data.region);
        }
        else
        {
            m_kText.text = data.name;
        }
    }

    static float GetStep()
    {
        return DataManager.Instance.GlobalDescContainer.GetSnakeSpeed() * BattleConstant.clientFrameInterval;
    }

    /// <summary>
    /// Lays bodyCount path points behind the head, one move step apart.
    /// </summary>
    static List<Vector2> InitPath(Vector2 headPos, float angle, int bodyCount)
    {
        Vector2 back = -(Vector2)(Quaternion.AngleAxis(angle, Vector3.forward) * Vector2.right) * GetStep();
        List<Vector2> path = new List<Vector2>();
        for (int i = 1; i <= bodyCount; i++)
        {
            path.Add(headPos + back * i);
        }
        return path;
    }

    public override void Update()
    {
        if (m_bIsDead || !m_bInCamera)
        {
            return;
        }
        // The path moves once per clientFrameInterval, so easing over that time reaches each step
        // as the next one comes.
        float t = Time.deltaTime / BattleConstant.clientFrameInterval;
        m_kHeadTrans.position = Vector2.Lerp(m_kHeadTrans.position, m_kHeadPath[0], t);
        m_kHeadTrans.right = m_kCurrentDir;
        for (int i = 0; i < m_kBodysTrans.Count; i++)
        {
            Transform body = m_kBodysTrans[i];
            // Segment i follows body point i + 1 (point 0 is the head); segments past the last
            // point are hidden, and a segment shown again starts on its point.
            if (i + 1 >= m_kBodyPos.Count)
            {
                if (body.gameObject.activeInHierarchy)
                {
                    body.gameObject.SetActive(false);
                }
                continue;
            }
            if (!body.gameObject.activeInHierarchy)
            {
                body.gameObject.SetActive(true);
                body.position = m_kBodyPos[i + 1];
            }
            else
            {
                body.position = Vector2.Lerp(body.position, m_kBodyPos[i + 1], t);
            }
            body.right = (i == 0 ? m_kHeadTrans.position : m_kBodysTrans[i - 1].position) - body.position;
            if (i + 1 < m_kSpeedUpEffectTrans.Count && m_kSpeedUpEffectTrans[i + 1].gameObject.activeInHierarchy != m_bIsSpeedUp)
            {
                m_kSpeedUpEffectTrans[i + 1].gameObject.SetActive(m_bIsSpeedUp);
            }
        }

        for (int j = 0; j < m_kEyeBalls.Count; j++)
        {
            Vector2 dir = m_kEyeBalls[j].InverseTransformVector(m_kTargetDir);
            m_kEyeBalls[j].localPosition = Vector2.Lerp(m_kEyeBalls[j].localPosition, dir.normalized * 0.23f, 0.3f);
        }
        if (m_kWudi != null && m_kWudi.activeInHierarchy != IsInvincible())
        {
            m_kWudi.SetActive(IsInvincible());
        }
        m_kText.transform.position = m_kHeadTrans.position - Vector3.up * m_fScale;
        m_kText.transform.rotation = Quaternion.identity;
        if (m_kTrailTrans != null)
        {
            m_kTrailTrans.localScale = Vector3.one * m_fScale;
            m_kTrailTrans.position = m_kBodyPos[m_kBodyPos.Count - 1];
        }
    }

    /// <summary>
    /// One fixed step: turn toward the target direction, then move the head along the heading. A
    /// boosting snake takes two steps, so its path points keep their spacing; it pays the
    /// battlefield's speedExpense a metre from its energy (its length follows) and drops a food of
    /// SpeedMakeEnergy at its tail every SpeedMakeEnergyTime ms, until it is down to the boost's
    /// starting cost.
    /// </summary>
    public void LogicUpdate()
    {
        if (m_bIsDead)
        {
            return;
        }
        Vector2 dir = m_kCurrentDir;
        float turn = Mathf.Atan2(dir.x * m_kTargetDir.y - dir.y * m_kTargetDir.x, Vector2.Dot(dir, m_kTargetDir)) * Mathf.Rad2Deg;
        turn = Mathf.Clamp(turn, -m_fMaxTurn, m_fMaxTurn);
        m_kCurrentDir = (Quaternion.AngleAxis(turn, Vector3.forward) * dir).normalized;
        int steps = m_bIsSpeedUp ? 2 : 1;
        for (int i = 0; i < steps; i++)
        {
            m_kHeadPath.Insert(0, m_kHeadPath[0] + (Vector2)m_kCurrentDir * m_fStep);
            m_kHeadPath.RemoveAt(m_kHeadPath.Count - 1);
        }
        if (m_bIsSpeedUp)
        {
            m_fSpeedMakeTime -= BattleConstant.clientFrameInterval * 1000;
            if (m_fSpeedMakeTime <= 0)
            {
                m_fSpeedMakeTime += DataManager.Instance.GlobalDescContainer.GetFoodGenTime();
                BattleDataLoc.Instance().kFoods.Add(BattleFactory.CreateFoodLoc(BattleMainLoc.foodIndex++, DataManager.Instance.GlobalDescContainer.GetSpeedGenEnery(), UnityEngine.Random.Range(BattleDataLoc.Instance().foodIndexMin, BattleDataLoc.Instance().foodIndexMax), m_kHeadPath[m_kHeadPath.Count - 1]));
            }
            m_fSpeedExpense += steps * m_fStep * m_kFieldDesc.m_speedExpense;
            SetEnergy(m_nEnergy - (int)m_fSpeedExpense);
            m_fSpeedExpense -= (int)m_fSpeedExpense;
            if (m_nEnergy <= m_kFieldDesc.m_speedExpenseMin)
            {
                SetSpeedUp(false);
            }
        }
    }

    /// <summary>
    /// Robots turn back to the centre near a wall (the margin is a full turn's width plus the
    /// head) and otherwise now and then pick a new heading within 90 degrees of the current one.
    /// </summary>
    public void AI()
    {
        if (m_bIsDead)
        {
            return;
        }
        Vector2 pos = GetPos();
        float w = BattleDataLoc.Instance().battleWidth;
        float h = BattleDataLoc.Instance().battleHigth;
        float margin = 2 * m_fStep * Mathf.Rad2Deg / m_fMaxTurn + m_fScale;
        if (pos.x < margin || pos.y < margin || pos.x > w - margin || pos.y > h - margin)
        {
            SetTargetDir(new Vector2(w / 2, h / 2) - pos);
        }
        else if (UnityEngine.Random.Range(0, 50) == 0)
        {
            SetTargetDir(Quaternion.AngleAxis(UnityEngine.Random.Range(-90f, 90f), Vector3.forward) * m_kCurrentDir);
        }
    }

    /// <summary>
    /// A head outside the field [0, battleWidth] x [0, battleHigth] dies with no killer.
    /// </summary>
    public void CheckWallHit()
    {
        if (m_bIsDead)
        {
            return;
        }
        Vector2 pos = GetPos();
        if (pos.x < 0 || pos.y < 0 || pos.x > BattleDataLoc.Instance().battleWidth || pos.y > BattleDataLoc.Instance().battleHigth)
        {
            Dead(null);
        }
    }

    /// <summary>
    /// True when this snake's head touches other's path (its head or body); this snake then dies
    /// and other is credited with the kill. A protected snake does not die of it.
    /// </summary>
    public bool CheckSnakeHit(SnakeLoc other)
    {
        if (m_bIsDead || other.m_bIsDead || IsInvincible())
        {
            return false;
        }
        Vector2 head = GetPos();
        float dist = (m_fScale + other.m_fScale) * 0.5f;
        for (int i = 0; i < other.m_kHeadPath.Count; i++)
        {
            if ((other.m_kHeadPath[i] - head).sqrMagnitude < dist * dist)
            {
                Dead(other);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sets the respawn time, credits the killer, tells the view, and returns the parts to the
    /// pools; BattleMainLoc then drops the snake from its lists.
    /// </summary>
    void Dead(SnakeLoc killer)
    {
        m_bIsDead = true;
        bool isSelf = m_kData == BattleDataLoc.Instance().kSelfSnakeDataLoc;
        // The player waits at 0 until the view's revive sets -1.
        m_kData.deadTime = isSelf ? 0 : ROBOT_REVIVE_TIME;
        string killerName = string.Empty;
        if (killer != null)
        {
            killerName = killer.GetName();
            killer.m_kData.kill++;
            if (killer.m_kData == BattleDataLoc.Instance().kSelfSnakeDataLoc)
            {
                LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Battle_Kill, GetName());
            }
        }
        if (isSelf)
        {
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Battle_Killed, killerName);
        }
        Dispose();
    }

    /// <summary>
    /// Hides a robot whose whole path is off screen; its body points are not recomputed while
    /// hidden.
    /// </summary>
    public void CheckInCamera()
    {
        if (m_bIsDead)
        {
            return;
        }
        bool inCamera = false;
        for (int i = 0; i < m_kHeadPath.Count && !inCamera; i++)
        {
            inCamera = BattleDataLoc.Instance().kCamera.PointInCamera(m_kHeadPath[i]);
        }
        if (inCamera == m_bInCamera)
        {
            return;
        }
        m_bInCamera = inCamera;
        m_kHeadTrans.gameObject.SetActive(inCamera);
        if (m_kTrailTrans != null)
        {
            m_kTrailTrans.gameObject.SetActive(inCamera);
        }
        if (inCamera)
        {
            m_kHeadTrans.position = m_kHeadPath[0];
        }
        else
        {
            // Update shows each segment again on its point.
            for (int i = 0; i < m_kBodysTrans.Count; i++)
            {
                m_kBodysTrans[i].gameObject.SetActive(false);
            }
        }
    }

    public void CalcBodyPosByHeadPathInUpDate()
    {
        if (m_bIsDead || !m_bInCamera)
        {
            return;
        }
        CalcBodyPosByHeadPath();
    }

    /// <summary>
    /// Only the direction counts; a zero vector keeps the old target.
    /// </summary>
    public void SetTargetDir(Vector2 dir)
    {
        if (dir.sqrMagnitude > 0)
        {
            m_kTargetDir = dir.normalized;
        }
    }

    /// <summary>
    /// Sets the boost, the head's effect and the open mouth; Update switches the body effects. A
    /// snake with no more energy than the boost's starting cost (speedExpenseMin) can't boost.
    /// </summary>
    public void SetSpeedUp(bool speedUp)
    {
        m_bIsSpeedUp = speedUp && m_nEnergy > m_kFieldDesc.m_speedExpenseMin;
        if (m_bIsDead)
        {
            return;
        }
        if (m_kSpeedUpEffectTrans.Count > 0)
        {
            m_kSpeedUpEffectTrans[0].gameObject.SetActive(m_bIsSpeedUp);
        }
        if (m_kMouthSp1 != null)
        {
            m_kMouthRenderer.sprite = m_bIsSpeedUp ? m_kMouthSp2 : m_kMouthSp1;
        }
    }

    public bool IsSpeedUp()
    {
        return m_bIsSpeedUp;
    }

    public bool IsDead()
    {
        return m_bIsDead;
    }

    public bool IsActive()
    {
        return !m_bIsDead;
    }

    /// <summary>
    /// A snake that has just spawned or revived is protected for INVINCIBLE_TIME: it shows
    /// m_kWudi, does not die of another snake and does not eat (FoodLoc).
    /// </summary>
    public bool IsInvincible()
    {
        return Time.time < m_fInvincibleEnd;
    }

    public int GetID()
    {
        return m_kData.id;
    }

    public int GetEnergy()
    {
        return m_nEnergy;
    }

    /// <summary>
    /// Also keeps SnakeDataLoc.energy, which ranks the snake, and regrows the body.
    /// </summary>
    public void SetEnergy(int energy)
    {
        m_nEnergy = energy;
        m_kData.energy = energy;
        UpdateBody();
    }
}
