using UnityEngine;

/// <summary>
/// Camera of the network battle: follows the player's snake and zooms out as it grows, like
/// BattleCameraLoc. Steering goes to the server from BattleView.
/// </summary>
public class BattleCamera : MonoBehaviour
{
    private Camera cam;
    private Transform camTrans;

    public void Awake()
    {
        cam = Camera.main;
        camTrans = cam.transform;
    }

    public void _Update()
    {
        SnakeNet snake = BattleData.Instance().kCurrentSnake;
        // The own snake is disposed on death while the reference stays, so the head may be gone.
        if (snake != null && snake.GetTrans() != null)
        {
            Vector3 pos = snake.GetTrans().position;
            camTrans.position = new Vector3(pos.x, pos.y, camTrans.position.z);
            // Scale 1 gives size 12, scale 2 gives 15.
            cam.orthographicSize = 3 * (snake.GetScale() - 1) + 12;
        }
    }
}
