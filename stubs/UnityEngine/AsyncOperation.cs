// Stand-in for Unity's AsyncOperation: a load that a coroutine can wait for.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }

        public float progress
        {
            get { return isDone ? 1f : 0f; }
        }

        internal override bool KeepWaiting
        {
            get { return !isDone; }
        }
    }
}
