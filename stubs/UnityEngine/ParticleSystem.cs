// Stand-in for Unity's ParticleSystem: keeps the emitter settings the code sets (no particles are simulated).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public Color startColor { get; set; } = Color.white;
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float time { get; set; }

        public void Clear()
        {
            time = 0f;
        }
    }
}
