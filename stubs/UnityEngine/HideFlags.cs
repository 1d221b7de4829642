// Stand-in for Unity's HideFlags: editor visibility flags (kept, not acted on).
namespace UnityEngine
{
    public enum HideFlags
    {
        None = 0,
        DontSave = 52
    }
}
