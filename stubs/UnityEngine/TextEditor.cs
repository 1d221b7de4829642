// Stand-in for Unity's TextEditor: copying its text puts it on the stand-in clipboard (GUIUtility.systemCopyBuffer).
namespace UnityEngine
{
    public class TextEditor
    {
        public string text = "";

        public void OnFocus()
        {
        }

        public void Copy()
        {
            GUIUtility.systemCopyBuffer = text;
        }
    }
}
