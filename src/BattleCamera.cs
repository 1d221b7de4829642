using UnityEngine;

/// <summary>
/// Camera of the network battle: follows the player's snake and zooms out as it grows, like
/// BattleCameraLoc. Steering goes to the server from BattleView.
/// </summary>
public class BattleCamera : MonoBehaviour
{
    private Camera m_kCam;
    private Transform m_kCamTrans;

    public void Awake()
    {
        m_kCam = Camera.main;
        m_kCamTrans = m_kCam.transform;
    }

    public void _Update()
    {
        SnakeNet snake = BattleData.Instance().kCurrentSnake;
        // The own snake is disposed on death while the reference stays, so the head may be gone.
        if (snake != null && snake.GetTrans() != null)
        {
            Vector3 pos = snake.GetTrans().position;
            m_kCamTrans.position = new Vector3(pos.x, pos.y, m_kCamTrans.position.z);
            // Scale 1 gives size 12, scale 2 gives 15.
            m_kCam.orthographicSize = 3 * (snake.GetScale() - 1) + 12;
        }
    }
}
