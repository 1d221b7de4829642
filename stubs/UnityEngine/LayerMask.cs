// Stand-in for Unity's LayerMask: a bit mask of layers.
namespace UnityEngine
{
    public struct LayerMask
    {
        public int value { get; set; }
    }
}
