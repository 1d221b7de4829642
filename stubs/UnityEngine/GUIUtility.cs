// Stand-in for Unity's GUIUtility: holds the clipboard text.
namespace UnityEngine
{
    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }
}
