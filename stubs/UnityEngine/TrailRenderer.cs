// Stand-in for Unity's TrailRenderer: trail width and length settings.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float time { get; set; } = 5f;
    }
}
