// Stand-in for Unity's Coroutine: runs an IEnumerator a step at a time (null, WaitForSeconds, WWW, AsyncOperation, nested routines).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal bool m_done;
        private Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        private object m_wait;
        private float m_waitUntil;
        private int m_frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_stack.Push(routine);
        }

        internal override bool KeepWaiting
        {
            get { return !m_done; }
        }

        internal bool Ready
        {
            get
            {
                if (Time.frameCount <= m_frame)
                {
                    return false;
                }
                if (m_wait is WaitForSeconds)
                {
                    return Time.time >= m_waitUntil;
                }
                if (m_wait is YieldInstruction)
                {
                    return !((YieldInstruction)m_wait).KeepWaiting;
                }
                return true;
            }
        }

        internal void Step()
        {
            while (m_stack.Count > 0 && !m_done)
            {
                IEnumerator e = m_stack.Peek();
                bool more;
                try
                {
                    more = e.MoveNext();
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                    break;
                }
                if (!more)
                {
                    m_stack.Pop();
                    continue;
                }
                m_wait = e.Current;
                if (m_wait is IEnumerator)
                {
                    m_stack.Push((IEnumerator)m_wait);
                    continue;
                }
                if (m_wait is WaitForSeconds)
                {
                    m_waitUntil = Time.time + ((WaitForSeconds)m_wait).m_seconds;
                }
                m_frame = Time.frameCount;
                return;
            }
            m_done = true;
        }
    }
}
