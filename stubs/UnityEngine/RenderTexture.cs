// Stand-in for Unity's RenderTexture: a render target's size and format (nothing renders into it).
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
        }

        public bool isPowerOfTwo { get; set; }

        public void Release()
        {
        }
    }
}
