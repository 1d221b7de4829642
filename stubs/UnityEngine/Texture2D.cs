// Stand-in for Unity's Texture2D: keeps the image bytes it is given and reads a PNG's size.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        internal byte[] m_data;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
        }

        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }
            m_data = data;
            // A JPG keeps the old size here, while Unity decodes it and resizes the texture.
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            return true;
        }
    }
}
