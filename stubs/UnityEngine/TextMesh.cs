// Stand-in for Unity's TextMesh: text shown in the world (kept, not drawn).
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text { get; set; }
    }
}
