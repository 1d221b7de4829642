// Stand-in for Unity's AndroidJavaClass: a Java class with no Android behind it (see AndroidJavaObject for the calls the phone answers).
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            m_className = className;
        }
    }
}
