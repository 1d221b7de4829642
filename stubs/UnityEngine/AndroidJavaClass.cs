// Stand-in for Unity's AndroidJavaClass: a Java class with no Android behind it (calls answer defaults).
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
