// Stand-in for Unity's KeyCode (the keys the code names).
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        A = 97
    }
}
