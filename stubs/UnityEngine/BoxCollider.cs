// Stand-in for Unity's BoxCollider: a box-shaped Collider.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
    }
}
