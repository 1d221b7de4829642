// Stand-in for Unity's Renderer: keeps material and sorting settings (nothing is drawn).
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material m_material;

        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }

        public Material sharedMaterial
        {
            get { return m_material; }
            set { m_material = value; }
        }

        /// <summary>
        /// Unlike Unity, material gives the shared material itself, not a copy.
        /// </summary>
        public Material material
        {
            get
            {
                if (m_material == null)
                {
                    m_material = new Material();
                }
                return m_material;
            }
            set { m_material = value; }
        }
    }
}
