// Stand-in for NGUI's UICamera: the UI camera and the touch being handled.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>
    /// One touch or mouse button; pos is its screen position.
    /// </summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
    }

    private static List<UICamera> s_List = new List<UICamera>();

    /// <summary>
    /// The touch being handled. The player stand-in sets pos before it sends OnPress/OnDrag.
    /// </summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();

    /// <summary>
    /// Where the last touch hit, in world space.
    /// </summary>
    public static Vector3 lastWorldPosition;

    /// <summary>
    /// The camera of the first UICamera. The first scene holds one; without it, one is made the
    /// first time it is asked for ("UI Root/Camera", kept across scenes).
    /// </summary>
    public static Camera mainCamera
    {
        get
        {
            s_List.RemoveAll(c => c == null);
            if (s_List.Count == 0)
            {
                GameObject root = new GameObject("UI Root");
                Object.DontDestroyOnLoad(root);
                GameObject cam = new GameObject("Camera");
                cam.transform.parent = root.transform;
                cam.AddComponent<Camera>();
                cam.AddComponent<UICamera>();
            }
            return s_List[0].GetComponent<Camera>();
        }
    }

    private void Awake()
    {
        s_List.Add(this);
    }

    private void OnDestroy()
    {
        s_List.Remove(this);
    }
}
