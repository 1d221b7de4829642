/*
 * A snake drawn from server data. SetSnakeMoveData takes a move packet and converts its
 * hundredths-scaled head position and angles. It smooths the head path into body positions, marks
 * eaten foods, and updates energy, invincibility and speed-up. Update then eases the head and
 * segments toward those positions each frame, hides surplus segments, and moves the eyes, name
 * label and trail. After Dead is called, both methods return at once.
 */
using System.Collections.Generic;
using netData;
using UnityEngine;

public class SnakeNet : SnakeObj
{
    int m_uId;

    Vector2 m_kTargetDir;
    Quaternion m_kHeadQ;


    bool m_bIsSpeedUp;
    bool m_bIsDead;
    
    TextMesh m_kText;

    bool m_bInvincible;

    float smoothTime;

    public SnakeNet(SnakeData data, Vector2 headPos, List<Vector2> paths)
        : base(data.name, headPos.x, headPos.y, data.angle / 100f, paths, data.length, data.headRes, data.eyeRes, data.tipRes, data.bodyRes, data.ghostRes, data.lightRes)
    {
        m_uId = data.id;
        m_kText = this.m_kHeadTrans.Find("Name").GetComponent<TextMesh>();
        m_kText.gameObject.SetActive(true);
        // Region 0 shows only the name. Any other region adds the province name on a second line.
        if (data.region != 0)
        {
            m_kText.text = data.name + "\n" + DataManager.Instance.ProvincialContainer.GetProvinceById(data.region);
        }
        else
        {
            m_kText.text = data.name;
        }
        
        m_bIsDead = false;
        smoothTime = 0.05f;

        m_kHeadQ = m_kHeadTrans.rotation;

        m_bInvincible = false;
    }

    public override void Update()
    {
        if (m_bIsDead)
        {
            return;
        }

        m_kHeadTrans.rotation = Quaternion.Slerp(m_kHeadTrans.rotation, m_kHeadQ, Time.deltaTime / smoothTime);
        // The head eases toward m_kBodyPos[0], and segment i eases toward m_kBodyPos[i + 1].
        m_kHeadTrans.position = Vector2.Lerp(m_kHeadTrans.position, m_kBodyPos[0], Time.deltaTime / smoothTime);
        for (int i = 0; i < m_kBodysTrans.Count; i++)
        {
            // Segments with no target position of their own: the last one is parked on the tail
            // position, and the rest are hidden.
            if (i >= m_kBodyPos.Count - 1)
            {
                if (i == m_kBodysTrans.Count - 1)
                {
                    m_kBodysTrans[i].position = Vector2.Lerp(m_kBodysTrans[i].position, m_kBodyPos[m_kBodyPos.Count - 1], Time.deltaTime / smoothTime);
                    if (i + 1 < m_kSpeedUpEffectTrans.Count && m_kSpeedUpEffectTrans[i + 1].gameObject.activeInHierarchy != m_bIsSpeedUp)
                    {
                        m_kSpeedUpEffectTrans[i + 1].gameObject.SetActive(m_bIsSpeedUp);
                    }
                }
                else
                {
                    if (m_kBodysTrans[i].gameObject.activeInHierarchy)
                    {
                        m_kBodysTrans[i].gameObject.SetActive(false);
                    }
                }
                continue;
            }
            // A newly shown segment jumps straight to its target instead of sliding from its old
            // pooled position, and is not turned this frame.
            if (!m_kBodysTrans[i].gameObject.activeInHierarchy)
            {
                m_kBodysTrans[i].gameObject.SetActive(true);
                m_kBodysTrans[i].position = m_kBodyPos[i + 1];
                continue;
            }


            m_kBodysTrans[i].position = Vector2.Lerp(m_kBodysTrans[i].position, m_kBodyPos[i + 1], Time.deltaTime / smoothTime);

            if (i == 0)
            {
                // Each segment's right axis points at the part ahead of it, so segment 0 faces the
                // head.
                m_kBodysTrans[i].right = m_kHeadTrans.position - m_kBodysTrans[i].position;
            }
            else
            {
                m_kBodysTrans[i].right = m_kBodysTrans[i - 1].position - m_kBodysTrans[i].position;
            }

            if (i + 1 < m_kSpeedUpEffectTrans.Count && m_kSpeedUpEffectTrans[i + 1].gameObject.activeInHierarchy != m_bIsSpeedUp)
            {
                m_kSpeedUpEffectTrans[i + 1].gameObject.SetActive(m_bIsSpeedUp);
            }
        }

        // Each packet resets smoothTime to about 0.055, and every frame shrinks it to a floor of
        // deltaTime. At 16 ms frames the lerp factor goes 0.29, 0.41, 0.70 and then 1, so the
        // parts snap to target if packets stop.
        smoothTime -= Time.deltaTime;
        smoothTime = Mathf.Max(Time.deltaTime, smoothTime);

        for (int j = 0; j < m_kEyeBalls.Count; j++)
        {
            // The target direction is moved into each eye's local space, and the eyeball drifts
            // 30% per frame toward a 0.23 offset that way.
            Vector2 dir = m_kEyeBalls[j].InverseTransformVector(m_kTargetDir);
            m_kEyeBalls[j].localPosition = Vector2.Lerp(m_kEyeBalls[j].localPosition, dir.normalized * 0.23f, 0.3f);
        }

        #region  Update FX & Other
        if (m_kText != null)
        {
            m_kText.transform.position = m_kHeadTrans.position - Vector3.up * m_fScale * 1f;
            // The label sits below the head by one scale unit and stays upright as the head turns.
            m_kText.transform.rotation = Quaternion.identity;
        }
        
        if (m_kTrailTrans != null)
        {
            m_kTrailTrans.localScale = Vector3.one * m_fScale;
            // The trail follows the last segment, so a snake needs at least one segment transform
            // here.
            m_kTrailTrans.position = m_kBodysTrans[m_kBodysTrans.Count - 1].position;
            for (int i = 0; i < m_kTrs.Length; i ++)
            {
                m_kTrs[i].startWidth = m_fScale * 1f;
                m_kTrs[i].endWidth = m_fScale * 1f;
                m_kTrs[i].time = m_fScale * 1f;
                m_kTrs[i].sortingLayerName = "SnakeBody";
                m_kTrs[i].sortingOrder = -1000000;
            }
            for (int i = 0; i < m_kTps.Length; i ++)
            {
                m_kTps[i].startLifetime = UnityEngine.Random.Range(0.65f, 1f) * m_fScale;
                m_kTps[i].time = 1.5f * m_fScale;
                m_kTpsr[i].sortingLayerName = "SnakeBody";
                m_kTpsr[i].sortingOrder = -1000000;
            }
        }
        #endregion
    }

    public int GetUid()
    {
        return m_uId;
    }

    public int GetEnergyPoint()
    {
        return m_nEnergy;
    }

    public void SetSnakeMoveData(SnakeMoveData kNetMoveData)
    {
        if (m_bIsDead)
        {
            return;
        }
        smoothTime = 0.055000003f;

        // Server coordinates are hundredths of a unit.
        Vector2 expectedHeadPos = new Vector2(kNetMoveData.headPoint.x / 100f, kNetMoveData.headPoint.y / 100f);
        HeadPosRefresh(expectedHeadPos);
        // A zero angle or toAngle leaves the current heading or eye target unchanged.
        if (kNetMoveData.angle != 0)
        {
            m_kHeadQ = Quaternion.AngleAxis(kNetMoveData.angle / 100f, Vector3.forward);
            m_kCurrentDir = m_kHeadQ * Vector2.right;
        }
        if (kNetMoveData.toAngle != 0)
        {
            m_kTargetDir = Quaternion.AngleAxis(kNetMoveData.toAngle / 100f, Vector3.forward) * Vector2.right;
        }
        for (int i = 0; i < kNetMoveData.eatFoods.Count; i++)
        {
            // Foods not yet created locally are skipped. Only existing ones get this snake as
            // their eater.
            if (BattleData.Instance().kFoods.ContainsKey(kNetMoveData.eatFoods[i]))
            {
                FoodNet food = BattleData.Instance().kFoods[kNetMoveData.eatFoods[i]];
                food.SetEatSnakeTrans(this);
                BattleData.Instance().totalDelFoodCount += 1;
            }
        }
        if (kNetMoveData.foodLength != 0)
        {
            m_nEnergy = kNetMoveData.foodLength;
        }

        m_bInvincible = kNetMoveData.invincible;
        if (m_kWudi != null && m_kWudi.activeInHierarchy != m_bInvincible)
        {
            m_kWudi.SetActive(m_bInvincible);
        }
        UpdateBody();
        SetSpeedUp(kNetMoveData.acceleration);
    }


    void HeadPosRefresh(Vector2 nextHeadPos)
    {
        float mm = Vector2.Distance(nextHeadPos, m_kHeadPath[0]);
        Vector2 last = nextHeadPos;
        for (int i = 0; i < m_kHeadPath.Count - 1; i++)
        {
            Vector2 before = m_kHeadPath[i];
            Vector2 behind = m_kHeadPath[i + 1];
            // Each path point is blended with the already updated point ahead (weight 4mm²), its
            // old value (weight 2mm) and the point behind (weight 1), where mm is how far the head
            // moved. If mm is 1, the weights are 4/7, 2/7 and 1/7; if mm is 0, the point takes the
            // value behind.
            m_kHeadPath[i] = (4 * mm * mm * last + 2 * mm * before + behind) / (1 + 4 * mm * mm + 2 * mm);
            last = m_kHeadPath[i];
        }
        // The new head goes to the front and the last point is dropped, so the path length stays
        // the same.
        m_kHeadPath.Insert(0, nextHeadPos);
        m_kHeadPath.RemoveAt(m_kHeadPath.Count - 1);

        CalcBodyPosByHeadPath();
    }

    void SetSpeedUp(bool active)
    {
        m_bIsSpeedUp = active;
        for (int i = 0; i < m_kSpeedUpEffectTrans.Count; i++ )
        {
            // Only effects whose index is below m_kBodyPos.Count follow the flag; the rest are
            // hidden.
            if (i < m_kBodyPos.Count)
            {
                m_kSpeedUpEffectTrans[i].gameObject.SetActive(active);
            }
            else
            {
                m_kSpeedUpEffectTrans[i].gameObject.SetActive(false);
            }
        }

        if (m_kMouthSp1 != null)
        {
            // The mouth sprite is swapped only when the first mouth sprite is set.
            if (m_bIsSpeedUp)
            {
                m_kMouthRenderer.sprite = m_kMouthSp2;
            }
            else
            {
                m_kMouthRenderer.sprite = m_kMouthSp1;
            }
        }
    }
    public bool IsSpeedUp()
    {
        return m_bIsSpeedUp;
    }
    public void Dead() 
    {
        m_bIsDead = true;
    }
    public bool IsDead()
    {
        return m_bIsDead;
    }
}
