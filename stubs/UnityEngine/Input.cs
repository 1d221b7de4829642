// Stand-in for Unity's Input: no mouse or touches (the player stand-in taps through SendMessage); one
// key release a frame, the player stand-in's back key.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static bool GetMouseButton(int button)
        {
            return false;
        }

        public static bool GetKey(KeyCode key)
        {
            return false;
        }

        /// <summary>The key released this frame (Escape for the player stand-in's back), or None.</summary>
        public static KeyCode KeyReleased;

        public static bool GetKeyUp(KeyCode key)
        {
            return key != KeyCode.None && key == KeyReleased;
        }
    }
}
