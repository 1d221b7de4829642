/*
 * Displays a snake in the store with its own copy of the ShowCamera camera. The constructor builds
 * the snake through the base class, clones the camera, sets its Roll component and starting
 * position, and shows the speed-up effects. Update then takes one of two paths. A still snake
 * renders for half a second, after which its camera switches off and its parts are hidden. A
 * rolling snake moves right at 5 units per second with a sine wave along its body while the camera
 * follows. Dispose destroys the cloned camera after the base cleanup.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 仓库蛇展示
/// </summary>
public class StoreSnake : SnakeObj
{
    /// <summary>
    /// A static counter shared by all instances, raised once per construction.
    /// </summary>
    public static int m_nCount = 0;                         // 总体个数计算
    private GameObject m_kCamObj;                           // 相机对象
    private Camera m_kCam;                                   // 展示相机
    private bool m_bIsRoll;                                     // 是否旋转
    private float yy;                                               // y值固定
    private float m_fCreateTime;                          // 生成时间

    /// <summary>
    /// Used once at 6 for the starting camera position, then replaced with 2 or 5 as the follow
    /// offset in Update.
    /// </summary>
    private float m_offest = 6.0f;

    /// <summary>
    /// 设置信息
    /// </summary>
    public StoreSnake(string name, float posX, float posY, float angle, float scale, List<Vector2> initPos,
                      int head, int eye, int necklace, int body, int trail, int speedUp, bool roll)
        : base(name, posX, posY, angle, initPos, 10, head, eye, necklace, body, trail, speedUp)
    {
        // 设置相机
        m_kCamObj = MonoBehaviour.Instantiate(GameObject.Find("ShowCamera")) as GameObject;
        Roll r = m_kCamObj.GetComponent<Roll>();
        r.enabled = roll;
        m_kCam = m_kCamObj.GetComponent<Camera>();
        m_kCam.enabled = true;

        yy = posY;
        m_kCamObj.transform.position = new Vector3(-m_offest, yy, 0);
        m_bIsRoll = roll;
        m_kCam.orthographicSize = roll ? 4 : 4;
        m_offest = roll ? 2 : 5;
        ++m_nCount;
        m_fCreateTime = Time.time;

        // 显示加速特效
        for (int i = 0; i < m_kSpeedUpEffectTrans.Count; ++i)
        {
            if (null != m_kSpeedUpEffectTrans[i])
            {
                m_kSpeedUpEffectTrans[i].gameObject.SetActive(true);
            }
        }

        m_kHeadTrans.Find("Name").gameObject.SetActive(false);
        m_kHeadTrans.transform.rotation = Quaternion.identity;

        if (null != m_kWudi)
        {
            m_kWudi.SetActive(false);
        }
    }

    /// <summary>
    /// 每帧都要处理
    /// </summary>
    public override void Update()
    {
        // 0.01667 s is one frame at 60 fps, so this is a time-based frame count; one second gives
        // 59. It sets the phase of the sine waves below.
        int frame = (int)((Time.time - m_fCreateTime) / 0.01667f); // 当前帧数

        if (!m_bIsRoll)
        {
            // After 0.5 s the camera stops rendering and every part is hidden. The hiding repeats
            // each frame, and the return always skips movement.
            if ((Time.time - m_fCreateTime) > 0.5f)
            {
                m_kCam.enabled = false;

                for (int i = 0; i < m_kNecklaceTrans.Count; ++i)
                {
                    if (null != m_kNecklaceTrans[i])
                    {
                        m_kNecklaceTrans[i].gameObject.SetActive(false);
                    }
                }

                if (null != m_kHeadTrans)
                {
                    m_kHeadTrans.gameObject.SetActive(false);
                }

                if (null != m_kTrailTrans)
                {
                    m_kTrailTrans.gameObject.SetActive(false);
                }

                for (int i = 0; i < m_kSpeedUpEffectTrans.Count; ++i)
                {
                    if (null != m_kSpeedUpEffectTrans[i])
                    {
                        m_kSpeedUpEffectTrans[i].gameObject.SetActive(false);
                    }
                }

                for (int i = 0; i < m_kBodysTrans.Count; ++i)
                {
                    if (null != m_kBodysTrans[i])
                    {
                        m_kBodysTrans[i].gameObject.SetActive(false);
                    }
                }
            }

            return;
        }

        if (null != m_kHeadTrans)
        {
            // 蛇身体运动
            m_kHeadTrans.position = new Vector3(m_kHeadTrans.position.x + Time.deltaTime * 5, yy);
            // Sways the head by up to 0.3 degrees per frame, one full cycle every 60 frames.
            m_kHeadTrans.Rotate(Vector3.forward, Mathf.Sin(frame * Mathf.PI / 30f) * 0.3f);

            // Writes bodies 0 to headPath.Count-2, so at least that many bodies must exist.
            for (int i = 0, length = m_kHeadPath.Count; i < length-1; ++i)
            {
                // Segment i rises and falls with amplitude 0.3*(i+1)/20, for example 0.015 for the
                // first, growing toward the tail. The phase shift by length-(i+2) makes each
                // segment lag the one ahead, on a 64-frame cycle.
                m_kBodysTrans[i].position = new Vector3(m_kBodysTrans[i].position.x + Time.deltaTime * 5,
                                                        yy +  0.3f * Mathf.Sin((frame + length - (i + 2)) * Mathf.PI / 32f) * (i + 1) / 20f);
                
                if (0 == i)
                {
                    // Setting right aims each segment at the one in front of it, and the first at
                    // the head.
                    m_kBodysTrans[i].right = m_kHeadTrans.position - m_kBodysTrans[i].position;
                }
                else
                {
                    m_kBodysTrans[i].right = m_kBodysTrans[i - 1].position - m_kBodysTrans[i].position;
                }
            }

            // 展示相机跟随运动
            if (null != m_kCamObj)
            {
                m_kCamObj.transform.position = m_kHeadTrans.position + new Vector3(-m_offest, 0, 0);
            }

            // 眼珠运动
            for (int i = 0; i < m_kEyeBalls.Count; ++i)
            {
                // Takes the head's forward direction in the eye's local space. The eye moves 30%
                // of the way each frame toward the point 0.23 along it.
                Vector2 targetPos = (Vector2)m_kEyeBalls[i].InverseTransformVector(m_kHeadTrans.right);
                m_kEyeBalls[i].localPosition = Vector2.Lerp(m_kEyeBalls[i].localPosition, targetPos.normalized * 0.23f, 0.3f);
            }
        }

        if (null != m_kTrailTrans)
        {
            // The trail sits on the last body, so the body list must not be empty.
            m_kTrailTrans.position = m_kBodysTrans[m_kBodysTrans.Count - 1].position;
        }
    }

    /// <summary>
    /// 获取展示相机
    /// </summary>
    public Camera GetCamera()
    {
        return m_kCam;
    }

    /// <summary>
    /// 释放
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        if (null != m_kCamObj)
        {
            MonoBehaviour.Destroy(m_kCamObj);
        }
    }

    /// <summary>
    /// 计算蛇身路线坐标
    /// </summary>
    protected override void CalcBodyPosByHeadPath()
    {
        // Resamples the head path into points spaced m_fScale*0.25 apart, carrying leftover
        // distance across path points.
        m_kBodyPos.Clear();

        float interval = m_fScale * 0.25f; // 间距 
        float calc = 0;             // 辅助计算单元        

        // 冗余计算
        for (int i = 0; i < m_kHeadPath.Count - 1; ++i)
        {
            Vector2 pre = m_kHeadPath[i];
            Vector2 very = m_kHeadPath[i + 1];
            Vector2 temp = (pre - very).normalized;

            calc += Vector2.Distance(pre, very);

            // With an interval of 0.25 and a 0.6 segment, points are added 0.35 and 0.1 from very
            // toward pre, and 0.1 carries to the next segment.
            while (calc >= interval)
            {
                calc -= interval;
                m_kBodyPos.Add(very + temp * calc);
            }
        }

        // 身体坐标有间隙 添加头部坐标
        m_kBodyPos.Insert(0, m_kHeadPath[0]);

        // 自动添加身体
        for (int i = 1; i < m_kBodyPos.Count; ++i)
        {
            // A body is added for each position past the current count. Existing bodies are kept
            // even when the path gives fewer points.
            if (m_kBodysTrans.Count < i)
            {
                AddBody(m_kBodyPos[i].x, m_kBodyPos[i].y, i - 1);
            }
        }
    }
}
