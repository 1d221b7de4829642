/*
 * Keeps the main camera centred on the player's snake, zooms it out as the snake grows, and, when
 * the joystick is off, turns the pointer into a steering direction and the left button or A key
 * into speed-up. BattleMainLoc adds this component to the main camera and calls _Update each
 * frame, and other code reads the view extents through PointInCamera and GetCameraRect.
 */
using UnityEngine;

public class BattleCameraLoc : MonoBehaviour
{
    public LayerMask mask;
    
    private Camera cam;
    private Transform camTrans;
    private float wToh = 0;
    /// <summary>
    /// Last speed-up state sent to the snake, so SetSpeedUp is called only when the input changes.
    /// </summary>
    bool speedUp = false;

    public void Awake()
    {
        cam = Camera.main;

        if (BattleDataLoc.Instance().kCurrentSnake != null)
        {
            // Initial zoom only; FollowCurrentSnake overwrites the size every frame while a snake
            // exists.
            cam.orthographicSize = BattleDataLoc.Instance().kCurrentSnake.GetScale() + 7;
        }
        camTrans = cam.transform;
        // Width-to-height ratio, so a 1920x1080 screen gives 1.78.
        wToh = (float)cam.pixelWidth / cam.pixelHeight;
    }

    public void _Update()
    {
        FollowCurrentSnake();
        if (!BattleDataLoc.Instance().isJoystick && BattleDataLoc.Instance().kCurrentSnake != null)
        {
            UpdateTargetPositionByTouch();
            UpdateSpeedUpState();
        }
    }

    public void FollowCurrentSnake()
    {
        if(BattleDataLoc.Instance().kCurrentSnake != null)
        {
            camTrans.position = BattleDataLoc.Instance().kCurrentSnake.GetTrans().position;
            // Size grows 3 units per unit of snake scale: scale 1 gives 12 and scale 2 gives 15.
            cam.orthographicSize = 3 * (BattleDataLoc.Instance().kCurrentSnake.GetScale() - 1) + 12;
        }
    }

    public void UpdateTargetPositionByTouch()
    {
        // The ray origin is used as the pointer's world position; the camera was just moved onto
        // the snake, so dir points from the snake toward the pointer.
        float x = cam.ScreenPointToRay(Input.mousePosition).origin.x;
        float y = cam.ScreenPointToRay(Input.mousePosition).origin.y;
        Vector3 targetPos = new Vector3(x, y, 0);

        Vector2 dir = targetPos - cam.transform.position;
        BattleDataLoc.Instance().kCurrentSnake.SetTargetDir(dir);
    }

    public void UpdateSpeedUpState()
    {
        if (Input.GetMouseButton(0) || Input.GetKey(KeyCode.A))
        {
            if (!speedUp)
            {
                speedUp = true;
                BattleDataLoc.Instance().kCurrentSnake.SetSpeedUp(speedUp);
            }
        }
        else
        {
            if (speedUp)
            {
                speedUp = false;
                BattleDataLoc.Instance().kCurrentSnake.SetSpeedUp(speedUp);
            }
        }
    }

    public bool PointInCamera(Vector2 point)
    {
        // Extents here are 4 times the orthographic size: size 12 gives 48 high and, at a 1.78
        // ratio, 85.44 wide. The test box uses cameraW on both axes with strict comparisons, so a
        // point on the edge counts as outside.
        float cameraH = 40 * cam.orthographicSize / 10f;
        float cameraW = cameraH * wToh;
        float minX = camTrans.position.x - cameraW;
        float maxX = camTrans.position.x + cameraW;
        float minY = camTrans.position.y - cameraW;
        float maxY = camTrans.position.y + cameraW;
        if (point.x > minX && point.x < maxX && point.y > minY && point.y < maxY)
        {
            return true;
        }
        return false;
    }

    public Vector2 GetCameraRect()
    {
        float cameraH = 40 * cam.orthographicSize / 10f;
        float cameraW = cameraH * wToh;
        Vector2 v = new Vector2(cameraW, cameraH);
        return v;
    }
}
