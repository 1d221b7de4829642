/*
 * Builds and updates a snake out of pooled Unity objects: a head with eyes, mouth and optional
 * necklaces, a chain of body segments, an optional trail and a speed-up effect for each part. Skin
 * data arrives as '#'-separated strings where field 1 names a sprite or prefab and field 2 a
 * color. The constructor places the head, fills m_kHeadPath with the head position plus the
 * initial points, and CalcBodyPosByHeadPath resamples that path into evenly spaced points,
 * creating a segment through AddBody for each new point. UpdateBody rescales by energy and pads or
 * trims the path. Dispose hands the head, trail, segments, necklaces and effects back to static
 * pools that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class SnakeObj
{
    /// <summary>
    /// Pools of inactive objects shared by every snake and keyed by prefab name. Objects are taken
    /// from index 0 and appended again by Dispose. A key is created the first time an object is
    /// requested, and Dispose relies on that key already existing.
    /// </summary>
    public static Dictionary<string, List<GameObject>> kBodyObjs = new Dictionary<string, List<GameObject>>();
    public static Dictionary<string, List<GameObject>> kHeadObjs = new Dictionary<string, List<GameObject>>();
    public static Dictionary<string, List<GameObject>> kNecklaceObjs = new Dictionary<string, List<GameObject>>();
    public static Dictionary<string, List<GameObject>> kTrailObjs = new Dictionary<string, List<GameObject>>();
    public static Dictionary<string, List<GameObject>> kSpeedObjs = new Dictionary<string, List<GameObject>>();

    protected Transform m_kHeadTrans;
    protected Transform m_kTrailTrans;
    protected TrailRenderer[] m_kTrs;
    protected ParticleSystem[] m_kTps;
    protected ParticleSystemRenderer[] m_kTpsr;
    protected Sprite m_kMouthSp1;
    protected Sprite m_kMouthSp2;
    protected SpriteRenderer m_kMouthRenderer;
    protected GameObject m_kWudi;
    string m_strName;
    /// <summary>
    /// Size factor for the head and segments, capped at 5. It is recomputed from energy in the
    /// constructor and in UpdateBody, and it also sets the body spacing in CalcBodyPosByHeadPath.
    /// </summary>
    protected float m_fScale;
    protected int m_nEnergy;
    /// <summary>
    /// Path length as last set by the constructor or UpdateBody. UpdateBody compares the grow-up
    /// length against this value to decide how many points to add or remove.
    /// </summary>
    protected int m_nHeadPathCount;
    protected SkinDesc m_kBodyDesc;
    protected SkinDesc m_kSpeedUpDesc;
    /// <summary>
    /// Head trail. Index 0 is the head position, which GetPos returns, and later points run back
    /// toward the tail.
    /// </summary>
    protected List<Vector2> m_kHeadPath = new List<Vector2>();
    /// <summary>
    /// Resampled points. Index 0 is the head, and index k (k ≥ 1) is where body segment k-1
    /// belongs.
    /// </summary>
    protected List<Vector2> m_kBodyPos = new List<Vector2>();
    protected List<Vector2> m_kLastBodyPos = new List<Vector2>();
    protected List<Transform> m_kBodysTrans = new List<Transform>();
    protected List<Transform> m_kNecklaceTrans = new List<Transform>();
    protected List<Transform> m_kEyeBalls = new List<Transform>();
    /// <summary>
    /// Holds the head effect first, then one effect per body segment in creation order. All of them
    /// share the pool key m_strSpeedName.
    /// </summary>
    protected List<Transform> m_kSpeedUpEffectTrans = new List<Transform>();
    protected Vector3 m_kCurrentDir;
    protected int m_nBodyCountInit;
    protected float m_fBodyWidthFactor;
    protected string m_strBodyName;
    protected string m_strHeadName;
    protected string m_strNecklaceName;
    protected string m_strSpeedName;
    protected string m_strTrailName;
    /// <summary>
    /// Builds the whole snake in this order: head, head speed-up effect, head, mouth and eye skins,
    /// necklaces, body from the path, then trail. energy drives the scale, and head, eye, necklace,
    /// body, trail and speedUp are skin ids passed to GetSkinData.
    /// </summary>
    public SnakeObj(string name, float posX, float posY, float angle, List<Vector2> initPos, int energy, int head, int eye, int necklace, int body, int trail, int speedUp)
    {
        m_nBodyCountInit = DataManager.Instance.GlobalDescContainer.GetSnakeInitLength();
        m_fBodyWidthFactor = DataManager.Instance.GlobalDescContainer.GetSnakeWidthFactor();

        string body_name = "body";
        string head_name = "head";
        string necklace_name = "necklace";

        m_strName = name;
        m_strBodyName = body_name;
        m_strHeadName = head_name;
        m_strNecklaceName = necklace_name;

        //数值
        m_nEnergy = energy;
        // For instance, energy 30 with init length 10 and factor 0.05 gives 1 + 20*0.05 = 2. With
        // a positive factor, energy below the init length gives a scale under 1.
        m_fScale = Mathf.Min(5, 1 + (m_nEnergy - m_nBodyCountInit) * m_fBodyWidthFactor);
        GameObject head_obj = null;
        // A missing key is created empty, which forces a new prefab below. Otherwise the first
        // pooled object is reused.
        if (!kHeadObjs.ContainsKey(m_strHeadName))
            kHeadObjs[m_strHeadName] = new List<GameObject>();
        else if (kHeadObjs[m_strHeadName].Count > 0)
        {
            head_obj = kHeadObjs[m_strHeadName][0];
            kHeadObjs[m_strHeadName].RemoveAt(0);
        }
        if (head_obj == null)
        {
            head_obj = ResourcesManager.Instance.CreatePrefab(m_strHeadName);
        }
        head_obj.SetActive(true);
        m_kHeadTrans = head_obj.transform;
        m_kHeadTrans.position = new Vector2(posX, posY);
        m_kHeadTrans.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        m_kHeadTrans.localScale = Vector3.one * m_fScale;
        // The starting heading is the head's local x axis after the rotation around z.
        m_kCurrentDir = m_kHeadTrans.right;
        // This must be loaded before the AddSpeedUp call below, which returns early when it is
        // null.
        m_kSpeedUpDesc = DataManager.Instance.SkinDescContainer.GetSkinData(speedUp);

        //解析皮肤
        m_kBodyDesc = DataManager.Instance.SkinDescContainer.GetSkinData(body);
        SkinDesc head_desc = DataManager.Instance.SkinDescContainer.GetSkinData(head);
        SkinDesc eye_desc = DataManager.Instance.SkinDescContainer.GetSkinData(eye);
        SkinDesc necklace_desc = DataManager.Instance.SkinDescContainer.GetSkinData(necklace);
        SkinDesc trail_desc = DataManager.Instance.SkinDescContainer.GetSkinData(trail);
        //解析蛇头皮肤
        string[] head_res = head_desc.m_res[0].Split('#');
        SpriteRenderer head_sprite = m_kHeadTrans.Find("Head").GetComponent<SpriteRenderer>();
        head_sprite.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(head_res[1]);
        head_sprite.color = NGUIText.ParseColor(head_res[2]);
        head_sprite.sortingOrder = 0;
        // Part index 0 gives the head effect no start delay.
        AddSpeedUp(0, m_kHeadTrans, head_sprite);

        m_kMouthRenderer = m_kHeadTrans.Find("Mouth").GetComponent<SpriteRenderer>();
        m_kMouthRenderer.gameObject.SetActive(false);
        // An optional second head entry supplies a two-frame mouth, with sprites named by adding
        // _1 and _2. Without that entry the mouth stays hidden.
        if (head_desc.m_res.Length > 1)
        {
            string[] head_res2 = head_desc.m_res[1].Split('#');
            m_kMouthSp1 = ResourcesManager.Instance.LoadSpriteFromPrefab(head_res2[1] + "_1");
            m_kMouthSp2 = ResourcesManager.Instance.LoadSpriteFromPrefab(head_res2[1] + "_2");
            m_kMouthRenderer.color = NGUIText.ParseColor(head_res2[2]);
            m_kMouthRenderer.sprite = m_kMouthSp1;
            m_kMouthRenderer.gameObject.SetActive(true);
        }
        //解析眼睛皮肤
        m_kHeadTrans.Find("OneEye").gameObject.SetActive(false);
        m_kHeadTrans.Find("TwoEye").gameObject.SetActive(false);
        string[] eye_res = eye_desc.m_res[0].Split('#');
        string[] eyeball_res = eye_desc.m_res[1].Split('#');
        string[] eyelid_res = null;
        // Eyelids come from an optional third entry. Without it, each lid sprite is set to null.
        if (eye_desc.m_res.Length > 2)
        {
            eyelid_res = eye_desc.m_res[2].Split('#');
        }
        // Eye field 0 selects one or two eyes. Fields 3-4, plus 5-6 for the second eye, are local
        // positions parsed with invariant culture so a '.' decimal reads the same in any locale.
        int type = int.Parse(eye_res[0]);
        if (type == 1)
        {
            m_kHeadTrans.Find("OneEye").gameObject.SetActive(true);
            m_kHeadTrans.Find("TwoEye").gameObject.SetActive(false);
            SpriteRenderer eye01 = m_kHeadTrans.Find("OneEye/Eye01").GetComponent<SpriteRenderer>();
            float eye01_x = float.Parse(eye_res[3], CultureInfo.InvariantCulture);
            float eye01_y = float.Parse(eye_res[4], CultureInfo.InvariantCulture);
            eye01.transform.localPosition = new Vector2(eye01_x, eye01_y);
            eye01.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eye_res[1]);
            eye01.color = NGUIText.ParseColor(eye_res[2]);
            SpriteRenderer eye_ball1 = m_kHeadTrans.Find("OneEye/Eye01/Eye").GetComponent<SpriteRenderer>();
            eye_ball1.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eyeball_res[1]);
            eye_ball1.color = NGUIText.ParseColor(eyeball_res[2]);
            Transform eye_ball1_trans = m_kHeadTrans.Find("OneEye/Eye01/Eye");
            m_kEyeBalls.Add(eye_ball1_trans);

            SpriteRenderer eye_lid1 = m_kHeadTrans.Find("OneEye/Eye01/EL").GetComponent<SpriteRenderer>();
            if (eyelid_res != null)
            {
                eye_lid1.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eyelid_res[1]);
                eye_lid1.color = NGUIText.ParseColor(eyelid_res[2]);
            }
            else
            {
                eye_lid1.sprite = null;
            }
        }
        else if (type == 2)
        {
            m_kHeadTrans.Find("OneEye").gameObject.SetActive(false);
            m_kHeadTrans.Find("TwoEye").gameObject.SetActive(true);
            SpriteRenderer eye1 = m_kHeadTrans.Find("TwoEye/Eye01").GetComponent<SpriteRenderer>();
            float eye1_x = float.Parse(eye_res[3], CultureInfo.InvariantCulture);
            float eye1_y = float.Parse(eye_res[4], CultureInfo.InvariantCulture);
            eye1.transform.localPosition = new Vector2(eye1_x, eye1_y);
            eye1.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eye_res[1]);
            eye1.color = NGUIText.ParseColor(eye_res[2]);
            SpriteRenderer eye2 = m_kHeadTrans.Find("TwoEye/Eye02").GetComponent<SpriteRenderer>();
            float eye2_x = float.Parse(eye_res[5], CultureInfo.InvariantCulture);
            float eye2_y = float.Parse(eye_res[6], CultureInfo.InvariantCulture);
            eye2.transform.localPosition = new Vector2(eye2_x, eye2_y);
            eye2.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eye_res[1]);
            eye2.color = NGUIText.ParseColor(eye_res[2]);


            SpriteRenderer eye_ball1 = m_kHeadTrans.Find("TwoEye/Eye01/Eye").GetComponent<SpriteRenderer>();
            eye_ball1.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eyeball_res[1]);
            eye_ball1.color = NGUIText.ParseColor(eyeball_res[2]);
            SpriteRenderer eye_lid1 = m_kHeadTrans.Find("TwoEye/Eye01/EL").GetComponent<SpriteRenderer>();
            if (eyelid_res != null)
            {
                eye_lid1.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eyelid_res[1]);
                eye_lid1.color = NGUIText.ParseColor(eyelid_res[2]);
            }
            else
            {
                eye_lid1.sprite = null;
            }
            SpriteRenderer eye_ball2 = m_kHeadTrans.Find("TwoEye/Eye02/Eye").GetComponent<SpriteRenderer>();
            eye_ball2.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eyeball_res[1]);
            eye_ball2.color = NGUIText.ParseColor(eyeball_res[2]);
            SpriteRenderer eye_lid2 = m_kHeadTrans.Find("TwoEye/Eye02/EL").GetComponent<SpriteRenderer>();
            if (eyelid_res != null)
            {
                eye_lid2.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(eyelid_res[1]);
                eye_lid2.color = NGUIText.ParseColor(eyelid_res[2]);
            }
            else
            {
                eye_lid2.sprite = null;
            }
            // Eyeballs are stored in the order Eye01, then Eye02.
            Transform eye_ball1_trans = m_kHeadTrans.Find("TwoEye/Eye01/Eye");
            m_kEyeBalls.Add(eye_ball1_trans);
            Transform eye_ball2_trans = m_kHeadTrans.Find("TwoEye/Eye02/Eye");
            m_kEyeBalls.Add(eye_ball2_trans);
        }
        //项链
        if (necklace_desc != null)
        {
            // Necklace field 0 is the count n, field 1 the sprite and field 2 the color, followed
            // by n x,y pairs starting at field 3. For n = 2 the positions are fields 3-4 and 5-6.
            string[] res = necklace_desc.m_res[0].Split('#');
            int amount = int.Parse(res[0]);
            for (int i = 0; i < amount; i++)
            {
                float x = float.Parse(res[3 + i * 2], CultureInfo.InvariantCulture);
                float y = float.Parse(res[4 + i * 2], CultureInfo.InvariantCulture);
                //创建项链
                GameObject necklace_obj = null;
                if (!kNecklaceObjs.ContainsKey(m_strNecklaceName))
                    kNecklaceObjs[m_strNecklaceName] = new List<GameObject>();
                else if (kNecklaceObjs[m_strNecklaceName].Count > 0)
                {
                    necklace_obj = kNecklaceObjs[m_strNecklaceName][0];
                    kNecklaceObjs[m_strNecklaceName].RemoveAt(0);
                }
                if (necklace_obj == null)
                {
                    necklace_obj = ResourcesManager.Instance.CreatePrefab(m_strNecklaceName);
                }
                necklace_obj.SetActive(true);
                Transform necklace_trans = necklace_obj.transform;
                // Parenting to the head makes the necklace follow the head's position, rotation
                // and scale.
                necklace_trans.parent = m_kHeadTrans;
                necklace_trans.localPosition = new Vector2(x, y);
                necklace_trans.localScale = Vector3.one;
                necklace_trans.localRotation = Quaternion.identity;
                m_kNecklaceTrans.Add(necklace_trans);
                var mr = necklace_trans.GetComponentInChildren<SkinnedMeshRenderer>();
                var sr = necklace_trans.GetComponentInChildren<SpriteRenderer>();
                sr.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(res[1]);
                sr.color = NGUIText.ParseColor(res[2]);
                // The skinned mesh takes the head color, not the necklace color.
                mr.material.color = NGUIText.ParseColor(head_res[2]);
            }
        }

        //身体
        m_kHeadPath.Add(m_kHeadTrans.position);
        // The path runs head first, then initPos in the given order, and the body segments are
        // built from it right away.
        m_kHeadPath.AddRange(initPos);
        CalcBodyPosByHeadPath();

        //尾巴
        if (trail_desc != null)
        {
            // The trail pool key is the prefab name from field 1, so different trail skins never
            // share objects.
            string[] res = trail_desc.m_res[0].Split('#');
            m_strTrailName = res[1];
            GameObject trail_obj = null;
            if (!kTrailObjs.ContainsKey(m_strTrailName))
                kTrailObjs[m_strTrailName] = new List<GameObject>();
            else if (kTrailObjs[m_strTrailName].Count > 0)
            {
                trail_obj = kTrailObjs[m_strTrailName][0];
                kTrailObjs[m_strTrailName].RemoveAt(0);
            }
            if (trail_obj == null)
            {
                trail_obj = ResourcesManager.Instance.CreatePrefab(m_strTrailName, "Prefabs/trailEffect");
            }
            trail_obj.SetActive(true);
            m_kTrailTrans = trail_obj.transform;
            // This needs at least one body segment, so the initial path must be long enough to
            // produce a point after the head.
            m_kTrailTrans.position = m_kBodysTrans[m_kBodysTrans.Count - 1].position;

            // Passing false collects only the children that are active at this moment.
            m_kTrs = m_kTrailTrans.GetComponentsInChildren<TrailRenderer>(false);
            m_kTps = m_kTrailTrans.GetComponentsInChildren<ParticleSystem>(false);
            m_kTpsr = m_kTrailTrans.GetComponentsInChildren<ParticleSystemRenderer>(false);
            for (int i = 0; i < m_kTps.Length; i++)
            {
                m_kTps[i].startColor = NGUIText.ParseColor(res[2]);
                // Clear drops any particles already alive, such as those left from earlier use of
                // a pooled trail.
                m_kTps[i].Clear();
            }
        }
        m_nHeadPathCount = m_kHeadPath.Count;
    }
    public virtual void Update()
    {

    }
    public string GetName()
    {
        return m_strName;
    }
    public Vector2 GetPos()
    {
        return m_kHeadPath[0];
    }
    public Vector2 GetDir()
    {
        return m_kCurrentDir;
    }
    public float GetScale()
    {
        return m_fScale;
    }
    public Transform GetTrans()
    {
        return m_kHeadTrans;
    }
    /// <summary>
    /// Attaches one inactive speed-up effect under transform p, where i is the part index: 0 for
    /// the head, or segment index + 1. Particle systems named Front or Back copy the part's sprite
    /// color, and the others use the effect's own color. Start delays are staggered by part: i = 25
    /// gives 25 % 20 = 5, so 0.075 s, and the delays repeat every 20 parts.
    /// </summary>
    void AddSpeedUp(int i, Transform p, SpriteRenderer render)
    {
        if (m_kSpeedUpDesc == null)
            return;

        string[] res = m_kSpeedUpDesc.m_res[0].Split('#');
        // This is overwritten on each call, but every call reads the same description, so Dispose
        // can return all effects under one key.
        m_strSpeedName = res[1];
        GameObject speedup_obj = null;
        if (!kSpeedObjs.ContainsKey(m_strSpeedName))
            kSpeedObjs[m_strSpeedName] = new List<GameObject>();
        else if (kSpeedObjs[m_strSpeedName].Count > 0)
        {
            speedup_obj = kSpeedObjs[m_strSpeedName][0];
            kSpeedObjs[m_strSpeedName].RemoveAt(0);
        }
        if (speedup_obj == null)
        {
            speedup_obj = ResourcesManager.Instance.CreatePrefab(m_strSpeedName, "Prefabs/speedEffect");
        }
        ParticleSystem[] pss =speedup_obj.GetComponentsInChildren<ParticleSystem>();
        for (int ii = 0; ii < pss.Length; ii++)
        {
            if (pss[ii].name == "Front" || pss[ii].name == "Back")
            {
                pss[ii].startColor =render.color;
            }
            else
            {
                pss[ii].startColor = NGUIText.ParseColor(res[2]);
            }
            pss[ii].startDelay = 0.015f * (i % 20);
        }
        Transform speedup_tran = speedup_obj.transform;
        speedup_tran.parent = p;
        speedup_tran.localPosition = Vector2.zero;
        speedup_tran.localScale = Vector3.one;
        speedup_tran.localRotation = Quaternion.identity;
        speedup_obj.SetActive(false);
        m_kSpeedUpEffectTrans.Add(speedup_tran);
    }
    /// <summary>
    /// Creates segment i at (x, y) from the pool, turns it to face the head when i is 0 or the
    /// previous segment otherwise, and skins it. Callers must pass i equal to the current segment
    /// count, because the speed-up effect is attached to m_kBodysTrans[i].
    /// </summary>
    protected void AddBody(float x, float y, int i)
    {
        GameObject body_obj = null;
        if (!kBodyObjs.ContainsKey(m_strBodyName))
            kBodyObjs[m_strBodyName] = new List<GameObject>();
        else if (kBodyObjs[m_strBodyName].Count > 0)
        {
            body_obj = kBodyObjs[m_strBodyName][0];
            kBodyObjs[m_strBodyName].RemoveAt(0);
        }
        if (body_obj == null)
        {
            body_obj = ResourcesManager.Instance.CreatePrefab(m_strBodyName);
        }
        body_obj.SetActive(true);
        Transform body = body_obj.transform;
        body.position = new Vector2(x, y);
        body.localScale = Vector3.one * m_fScale;
        if (m_kBodysTrans.Count == 0)
        {
            body.right = m_kHeadTrans.position - body.position;
        }
        else
        {
            body.right = m_kBodysTrans[m_kBodysTrans.Count - 1].position - body.position;
        }
        m_kBodysTrans.Add(body_obj.transform);

        string[] res;
        //body里面制定了length，就不循环
        if (i < m_kBodyDesc.m_noLoopRes.Length)
        {
            res = m_kBodyDesc.m_noLoopRes[i].Split('#');
        }
        else
        {
            res = m_kBodyDesc.m_res[GetBodyCurrentCircle(i - m_kBodyDesc.m_noLoopRes.Length)].Split('#');
        }
        SpriteRenderer sr = body.Find("Body").GetComponent<SpriteRenderer>();
        sr.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(res[1]);
        Color color = NGUIText.ParseColor(res[2]);
        sr.color = color;
        // Each segment draws under the one before it: i = 0 gets 0, the same as the head, and i =
        // 3 gets -60.
        sr.sortingOrder = -i * 20;
        // Only one index receives the extra mask: 7 on Perfect or Middle, 4 on Medium, and none on
        // other levels. The mask is created hidden at five times the segment's local size.
        bool isBiggest = (i == 7 && (QualityManager.Instance.QualityLevel == QUALITY_LEVEL.Perfect || QualityManager.Instance.QualityLevel == QUALITY_LEVEL.Middle))
                      || (i == 4 && QualityManager.Instance.QualityLevel == QUALITY_LEVEL.Medium);
        if (isBiggest)
        {
            m_kWudi = ResourcesManager.Instance.CreatePrefab("mask_wudi", "Sprite");
            m_kWudi.transform.parent = body_obj.transform;
            m_kWudi.transform.localPosition = Vector2.zero;
            m_kWudi.transform.localScale = Vector3.one * 5;
            m_kWudi.SetActive(false);
        }
        AddSpeedUp(i + 1, m_kBodysTrans[i], sr);
    }
    /// <summary>
    /// Maps a looped segment index to an m_res entry. Field 0 of each entry says how many
    /// consecutive segments it covers, and the whole sequence repeats. The method steps index
    /// times, moving to the next entry when its count is used up and back to entry 0 after total
    /// steps. With counts 2 and 3 (total 5), indexes 0-1 give 0, indexes 2-4 give 1, and index 5
    /// gives 0 again.
    /// </summary>
    private int GetBodyCurrentCircle(int index)
    {
        int amount = m_kBodyDesc.m_res.Length;
        int[] countlist = new int[amount];
        int total = 0;
        int totalindex = 0;
        for (int i = 0; i < amount; i++)
        {
            countlist[i] = int.Parse(m_kBodyDesc.m_res[i].Split('#')[0]);
            total += countlist[i];
        }
        int circle = 0;
        int number = 0;

        for (int i = 0; i < index; i++)
        {
            number++;
            totalindex++;
            if (number > countlist[circle] - 1)
            {
                circle++;
                number = 0;
            }
            if (totalindex > total - 1)
            {
                circle = 0;
                totalindex = 0;
            }
        }
        return circle;
    }
    protected virtual void CalcBodyPosByHeadPath()
    {
        m_kBodyPos.Clear();
        float qualityLevel = 1;
        if (QualityManager.Instance.QualityLevel == QUALITY_LEVEL.Medium)
        {
            qualityLevel = 1.666f;
        }
        else if (QualityManager.Instance.QualityLevel == QUALITY_LEVEL.Perfect)
        {
            // Perfect keeps the default of 1, so only Medium widens the step and produces fewer
            // body points.
            qualityLevel = 1.0f / 1;
        }
        // This is the spacing between body points along the path: 0.25 per unit of scale, or 1.666
        // times that on Medium quality. With scale 2 on Medium, the step is 2*0.25*1.666 ≈ 0.83.
        float currentLength = m_fScale * 0.25f * qualityLevel;//内嵌值，用作步长
        // Holds distance walked but not yet used by a point. It carries across path segments, so
        // spacing stays even around corners.
        float currentBodyToNextDis = 0;
        for (int i = 0; i < m_kHeadPath.Count - 1; i++)
        {
            //第i个头点
            Vector2 p1 = m_kHeadPath[i];
            //下一个头点
            Vector2 p2 = m_kHeadPath[i + 1];
            //2个头点间的方向
            Vector2 dir = (p1 - p2).normalized;
            //计算2个头点间隔
            currentBodyToNextDis += Vector2.Distance(p1, p2);
            //如果2个头点间隔大于步长就插值，并且把插值点插入到骨骼点列表中,直到不够插为止
            while (currentBodyToNextDis >= currentLength)
            {
                //减去步长
                currentBodyToNextDis -= currentLength;
                // dir points from p2 back toward p1, so each point sits currentBodyToNextDis
                // before p2. For the path (0,0),(1,0) with step 0.25, the leftovers 0.75, 0.5,
                // 0.25 and 0 give the points (0.25,0), (0.5,0), (0.75,0) and (1,0).
                m_kBodyPos.Add(p2 + dir * currentBodyToNextDis);
            }
        }
        // Putting the head point first makes body segment k sit at m_kBodyPos[k+1]. In the trace
        // above this gives 5 points and calls for 4 segments.
        m_kBodyPos.Insert(0, m_kHeadPath[0]);
        //如果不够，就创建，创建头后面的第一个点不创建
        for (int i = 1; i < m_kBodyPos.Count; i++)
        {
            // This loop only adds segments for new points; existing segments are neither moved nor
            // removed here. The index passed to AddBody equals the current segment count, as
            // AddBody requires.
            if (m_kBodysTrans.Count < i)
            {
                AddBody(m_kBodyPos[i].x, m_kBodyPos[i].y, i - 1);
            }
        }
    }
    /// <summary>
    /// Re-applies energy: it recomputes the scale, resizes the head path to the grow-up length for
    /// the current energy, and rescales the head and every segment. Growth pads the path with
    /// copies of the old tail point; for example, count 10 and length 13 add 3 copies, while length
    /// 8 drops the last 2 points. Body points and the segment count are not recomputed here.
    /// </summary>
    protected virtual void UpdateBody()
    {
        //更加能量重新排列身体
        m_fScale = Mathf.Min(5f, 1f + (m_nEnergy - m_nBodyCountInit) * m_fBodyWidthFactor);
        Vector2 oldtail = m_kHeadPath[m_kHeadPath.Count - 1];
        int len = DataManager.Instance.GrowUpDescContainer.GetGrowUpLength(m_nEnergy);
        if (len >= m_nHeadPathCount)
        {
            int add = len - m_nHeadPathCount;
            for (int i = 0; i < add; i++)
            {
                m_kHeadPath.Add(oldtail);
            }
            m_nHeadPathCount = m_kHeadPath.Count;
        }
        else
        {
            //delete
            int rm = m_nHeadPathCount - len;
            for (int i = 0; i < rm; i++)
            {
                m_kHeadPath.RemoveAt(m_kHeadPath.Count - 1);
            }
            m_nHeadPathCount = m_kHeadPath.Count;
        }
        m_kHeadTrans.localScale = Vector3.one * m_fScale;
        for (int i = 0; i < m_kBodysTrans.Count; i++)
        {
            m_kBodysTrans[i].localScale = Vector3.one * m_fScale;
        }
    }
    /// <summary>
    /// Returns the head, trail, segments, necklaces and speed-up effects to their pools,
    /// deactivated, while the mask is destroyed instead. The head and trail fields are set to null
    /// and the lists are cleared, so a second call returns nothing twice.
    /// </summary>
    public virtual void Dispose()
    {
        if (m_kWudi != null)
        {
            GameObject.Destroy(m_kWudi);
        }
        if (m_kHeadTrans != null)
        {
            kHeadObjs[m_strHeadName].Add(m_kHeadTrans.gameObject);
            m_kHeadTrans.gameObject.SetActive(false);
            m_kHeadTrans = null;
        }
        if (m_kTrailTrans != null)
        {
            kTrailObjs[m_strTrailName].Add(m_kTrailTrans.gameObject);
            m_kTrailTrans.gameObject.SetActive(false);
            m_kTrailTrans = null;
        }
        for (int i = 0; i < m_kBodysTrans.Count; i++)
        {
            kBodyObjs[m_strBodyName].Add(m_kBodysTrans[i].gameObject);
            m_kBodysTrans[i].gameObject.SetActive(false);
        }
        m_kBodysTrans.Clear();
        for (int i = 0; i < m_kNecklaceTrans.Count; i++)
        {
            kNecklaceObjs[m_strNecklaceName].Add(m_kNecklaceTrans[i].gameObject);
            m_kNecklaceTrans[i].gameObject.SetActive(false);
        }
        m_kNecklaceTrans.Clear();
        for (int i = 0; i < m_kSpeedUpEffectTrans.Count; i++)
        {
            kSpeedObjs[m_strSpeedName].Add(m_kSpeedUpEffectTrans[i].gameObject);
            m_kSpeedUpEffectTrans[i].gameObject.SetActive(false);
        }
        m_kSpeedUpEffectTrans.Clear();
    }
}
