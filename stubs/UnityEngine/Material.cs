// Stand-in for Unity's Material: holds colour, texture offset and render queue (nothing is drawn).
namespace UnityEngine
{
    public class Material : Object
    {
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            renderQueue = source.renderQueue;
            mainTextureOffset = source.mainTextureOffset;
        }

        internal Material()
        {
        }

        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = 2000;
        public Vector2 mainTextureOffset { get; set; }
    }
}
