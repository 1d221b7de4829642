// Stand-in for Unity's Collider: a touch/physics shape that can be switched off.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
}
