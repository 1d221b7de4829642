// Stand-in for Unity's Camera: an orthographic view of the Screen size; maps screen points to world rays.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public RenderTexture targetTexture { get; set; }

        public static Camera main
        {
            get { return GameObject.FindWithTag("MainCamera").GetComponent<Camera>(); }
        }

        public int pixelWidth
        {
            get { return Screen.width; }
        }

        public int pixelHeight
        {
            get { return Screen.height; }
        }

        /// <summary>
        /// Unity casts diverging rays for a perspective camera; this stub always casts parallel,
        /// orthographic ones.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = orthographicSize;
            float w = h * pixelWidth / pixelHeight;
            Vector3 offset = new Vector3((position.x / pixelWidth * 2f - 1f) * w, (position.y / pixelHeight * 2f - 1f) * h, 0f);
            return new Ray(transform.position + transform.rotation * offset, transform.forward);
        }
    }
}
