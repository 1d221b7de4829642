// Stand-in for Unity's KeyCode (the keys the code names).
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        A = 97
    }
}
