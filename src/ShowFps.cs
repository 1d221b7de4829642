using UnityEngine;

/// <summary>
/// Added only in debug builds; logs the frame rate measured over each second.
/// </summary>
public class ShowFps : MonoBehaviour
{
    private int m_Frames = 0;
    private float m_LastTime = 0f;

    void Update()
    {
        m_Frames++;
        float now = Time.realtimeSinceStartup;
        if (now - m_LastTime >= 1f)
        {
            Debuger.Log("FPS: " + (m_Frames / (now - m_LastTime)).ToString("f1"));
            m_Frames = 0;
            m_LastTime = now;
        }
    }
}
