// Stand-in for Unity's YieldInstruction: something a coroutine can wait on.
namespace UnityEngine
{
    public class YieldInstruction
    {
        internal virtual bool KeepWaiting
        {
            get { return false; }
        }
    }
}
