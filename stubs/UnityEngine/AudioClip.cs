// Stand-in for Unity's AudioClip: a sound (silent here).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }
}
