/*
 * Schedules named countdown callbacks in two families: real-time timers, which Update steps by the
 * real time elapsed since their last step, and fixed timers, which FixedUpdate steps by
 * Time.fixedDeltaTime. Adds and destroys go into pending lists. Each Update or FixedUpdate first
 * applies queued destroys, then queued adds, then runs the active timers of its family, so
 * callbacks can add or destroy timers while the active list is being walked. A Timer counts down
 * in whole milliseconds. On reaching zero it either queues its own destruction or reloads its
 * duration, then invokes its handler.
 */
using UnityEngine;
using System.Collections.Generic;


public class TimerManager : MonoBehaviour
{
    /// <summary>
    /// NORMAL fires once and is then destroyed; REPEAT reloads its full duration each time it
    /// fires.
    /// </summary>
    public enum TIMER_MODE
    {
        NORMAL,
        REPEAT
    }

    /// <summary>
    /// Set by the first TimerManager to wake; Instance returns null until that Awake has run.
    /// </summary>
    private static TimerManager _Instance = null;

    public static TimerManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            // Inside this class the string Destroy overload cannot take this argument, so this is
            // UnityEngine.Object.Destroy, which removes only the duplicate component and not its
            // GameObject.
            Destroy(this);
            return;
        }

        _Instance = this;
    }

    public delegate void TimerManagerHandler();
    public delegate void TimerManagerHandlerArgs(params object[] args);

    /// <summary>
    /// Each family keeps an active list, a pending-add list and a pending-destroy list of keys;
    /// only Update and FixedUpdate move entries into or out of the active lists, except Clear.
    /// </summary>
    private List<Timer> m_RealTimerList = new List<Timer>();
    private List<Timer> m_AddRealTimerList = new List<Timer>();
    private List<string> m_DestroyRealTimerList = new List<string>();
    private List<Timer> m_FixedTimerList = new List<Timer>();
    private List<Timer> m_AddFixedTimerList = new List<Timer>();
    private List<string> m_DestroyFixedTimerList = new List<string>();

    private void Update()
    {
        // Destroys are applied before adds, so a key that was destroyed and then re-added before
        // this step ends up with only the new timer.
        if (m_DestroyRealTimerList.Count > 0)
        {
            for (int i = 0; i < m_DestroyRealTimerList.Count; i++)
            {
                // GetTimer checks the real list before the fixed list; if the key names only a
                // fixed timer, the Remove below finds nothing here.
                Timer timer = GetTimer(m_DestroyRealTimerList[i]);
                if (timer != null)
                {
                    m_RealTimerList.Remove(timer);
                }
            }

            m_DestroyRealTimerList.Clear();
        }

        if (m_AddRealTimerList.Count > 0)
        {
            for (int i = 0; i < m_AddRealTimerList.Count; i++)
            {
                // A new timer replaces an active real timer with the same key, keeping keys unique
                // in this list; a fixed timer with that key stays, so one key can name both kinds.
                Timer timer = GetTimer(m_AddRealTimerList[i].Name);
                if (timer != null)
                {
                    m_RealTimerList.Remove(timer);
                }
                m_RealTimerList.Add(m_AddRealTimerList[i]);
            }

            m_AddRealTimerList.Clear();
        }

        if (m_RealTimerList.Count > 0)
        {
            // Run's own Destroy call changes only the pending lists, as do AddTimer and Destroy
            // called from a handler, so this walk sees a stable list.
            for (int i = 0; i < m_RealTimerList.Count; i++)
            {
                m_RealTimerList[i].Run();
            }
        }
    }

    private void FixedUpdate()
    {
        if (m_DestroyFixedTimerList.Count > 0)
        {
            for (int i = 0; i < m_DestroyFixedTimerList.Count; i++)
            {
                // Unlike Update, this lookup searches only the fixed list, so a real timer with
                // the same key never matches.
                Timer timer = m_FixedTimerList.Find(t => t.Name == m_DestroyFixedTimerList[i]);
                if (timer != null)
                {
                    m_FixedTimerList.Remove(timer);
                }
            }

            m_DestroyFixedTimerList.Clear();
        }

        if (m_AddFixedTimerList.Count > 0)
        {
            for (int i = 0; i < m_AddFixedTimerList.Count; i++)
            {
                Timer timer = m_FixedTimerList.Find(t => t.Name == m_AddFixedTimerList[i].Name);
                if (timer != null)
                {
                    m_FixedTimerList.Remove(timer);
                }
                m_FixedTimerList.Add(m_AddFixedTimerList[i]);
            }

            m_AddFixedTimerList.Clear();
        }

        if (m_FixedTimerList.Count > 0)
        {
            for (int i = 0; i < m_FixedTimerList.Count; i++)
            {
                m_FixedTimerList[i].Run();
            }
        }
    }

    /// <summary>
    /// AddTimer and AddTimerRepeat create fixed timers, and the AddRealTimer variants create
    /// real-time ones. Each returns null for a null or empty key or a negative duration, and the
    /// key cannot be found by GetTimer until the next step applies the pending adds.
    /// </summary>
    public Timer AddTimer(string key, float duration, TimerManagerHandler handler)
    {
        return Internal_AddFixedTimer(key, TIMER_MODE.NORMAL, duration, handler);
    }

    public Timer AddTimerRepeat(string key, float duration, TimerManagerHandler handler)
    {
        return Internal_AddFixedTimer(key, TIMER_MODE.REPEAT, duration, handler);
    }

    /// <summary>
    /// The args array is stored with the timer and passed unchanged to the handler on every firing.
    /// </summary>
    public Timer AddTimer(string key, float duration, TimerManagerHandlerArgs handler, params object[] args)
    {
        return Internal_AddFixedTimer(key, TIMER_MODE.NORMAL, duration, handler, args);
    }

    public Timer AddTimerRepeat(string key, float duration, TimerManagerHandlerArgs handler, params object[] args)
    {
        return Internal_AddFixedTimer(key, TIMER_MODE.REPEAT, duration, handler, args);
    }

    public Timer AddRealTimer(string key, float duration, TimerManagerHandler handler)
    {
        return Internal_AddRealTimer(key, TIMER_MODE.NORMAL, duration, handler);
    }

    public Timer AddRealTimerRepeat(string key, float duration, TimerManagerHandler handler)
    {
        return Internal_AddRealTimer(key, TIMER_MODE.REPEAT, duration, handler);
    }

    public Timer AddRealTimer(string key, float duration, TimerManagerHandlerArgs handler, params object[] args)
    {
        return Internal_AddRealTimer(key, TIMER_MODE.NORMAL, duration, handler, args);
    }

    public Timer AddRealTimerRepeat(string key, float duration, TimerManagerHandlerArgs handler, params object[] args)
    {
        return Internal_AddRealTimer(key, TIMER_MODE.REPEAT, duration, handler, args);
    }

    /// <summary>
    /// Only active timers are scanned. A pending timer with the prefix is dropped only when an
    /// active timer has the same name, because Destroy removes pending adds by name.
    /// </summary>
    public void ClearTimerWithPrefix(string prefix)
    {
        if (m_RealTimerList.Count > 0)
        {
            for (int i = 0; i < m_RealTimerList.Count; i++)
            {
                if (m_RealTimerList[i].Name.StartsWith(prefix))
                {
                    Destroy(m_RealTimerList[i].Name);
                }
            }
        }

        if (m_FixedTimerList.Count > 0)
        {
            for (int i = 0; i < m_FixedTimerList.Count; i++)
            {
                if (m_FixedTimerList[i].Name.StartsWith(prefix))
                {
                    Destroy(m_FixedTimerList[i].Name);
                }
            }
        }
    }

    /// <summary>
    /// Empties all six lists directly instead of queuing, so active and pending timers of both
    /// families stop at once.
    /// </summary>
    public void Clear()
    {
        m_AddRealTimerList.Clear();
        m_RealTimerList.Clear();
        m_DestroyRealTimerList.Clear();

        m_AddFixedTimerList.Clear();
        m_FixedTimerList.Clear();
        m_DestroyFixedTimerList.Clear();
    }

    /// <summary>
    /// Pending adds are removed at once, walking backward so RemoveAt skips nothing. Active timers
    /// are only queued, so one later in the current run loop still runs this time. The key is
    /// queued once for each family, ending any real and fixed timers that share it.
    /// </summary>
    public void Destroy(string key)
    {
        for (int i = m_AddRealTimerList.Count - 1; i >= 0; i--)
        {
            if (m_AddRealTimerList[i].Name == key)
            {
                m_AddRealTimerList.RemoveAt(i);
            }
        }


        if (!m_DestroyRealTimerList.Contains(key))
        {
            m_DestroyRealTimerList.Add(key);
        }

        for (int i = m_AddFixedTimerList.Count - 1; i >= 0; i--)
        {
            if (m_AddFixedTimerList[i].Name == key)
            {
                m_AddFixedTimerList.RemoveAt(i);
            }
        }

        if (!m_DestroyFixedTimerList.Contains(key))
        {
            m_DestroyFixedTimerList.Add(key);
        }
    }

    /// <summary>
    /// Matches by reference equality on the delegate Target. Target is null for a static method, so
    /// passing null matches timers with static handlers.
    /// </summary>
    public void DestroyByTarget(object handlerTarget)
    {
        if (m_AddRealTimerList.Count > 0)
        {
            // Destroy removes from m_AddRealTimerList, so this loop walks a copy of it.
            Timer[] pendingReal = m_AddRealTimerList.ToArray();
            for (int i = 0; i < pendingReal.Length; i++)
            {
                if (pendingReal[i].GetHandlerTarget() == handlerTarget)
                {
                    Destroy(pendingReal[i].Name);
                }
            }
        }

        if (m_RealTimerList.Count > 0)
        {
            for (int i = 0; i < m_RealTimerList.Count; i++)
            {
                if (m_RealTimerList[i].GetHandlerTarget() == handlerTarget)
                {
                    Destroy(m_RealTimerList[i].Name);
                }
            }
        }

        if (m_AddFixedTimerList.Count > 0)
        {
            Timer[] pendingFixed = m_AddFixedTimerList.ToArray();
            for (int i = 0; i < pendingFixed.Length; i++)
            {
                if (pendingFixed[i].GetHandlerTarget() == handlerTarget)
                {
                    Destroy(pendingFixed[i].Name);
                }
            }
        }

        if (m_FixedTimerList.Count > 0)
        {
            for (int i = 0; i < m_FixedTimerList.Count; i++)
            {
                if (m_FixedTimerList[i].GetHandlerTarget() == handlerTarget)
                {
                    Destroy(m_FixedTimerList[i].Name);
                }
            }
        }
    }

    /// <summary>
    /// Works through GetTimer, so a key that is still pending is ignored; calling Paused on the
    /// Timer returned by an Add method takes effect immediately.
    /// </summary>
    public void Paused(string key, bool isPaused)
    {
        Timer timer = GetTimer(key);
        if (timer != null)
        {
            timer.Paused(isPaused);
        }
    }

    public void SetScale(string key, float scale)
    {
        Timer timer = GetTimer(key);
        if (timer != null)
        {
            timer.SetScale(scale);
        }
    }

    /// <summary>
    /// Returns the first match, real before fixed, or null; pending timers are not searched.
    /// </summary>
    public Timer GetTimer(string key)
    {
        for (int i = 0; i < m_RealTimerList.Count; i++)
        {
            if (m_RealTimerList[i].Name == key)
            {
                return m_RealTimerList[i];
            }
        }

        for (int i = 0; i < m_FixedTimerList.Count; i++)
        {
            if (m_FixedTimerList[i].Name == key)
            {
                return m_FixedTimerList[i];
            }
        }

        return null;
    }

    private Timer Internal_AddRealTimer(string key, TIMER_MODE mode, float duration, TimerManagerHandler handler)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }
        if (duration < 0)
        {
            return null;
        }

        // Passing true selects real-time stepping. The timer waits in the pending list until the
        // next Update.
        Timer timer = new Timer(key, mode, duration, true, handler, this);
        m_AddRealTimerList.Add(timer);

        return timer;
    }

    private Timer Internal_AddRealTimer(string key, TIMER_MODE mode, float duration, TimerManagerHandlerArgs handler, params object[] args)
    {
        if(string.IsNullOrEmpty(key))
        {
            return null;
        }
        if (duration < 0)
        {
            return null;
        }

        Timer timer = new Timer(key, mode, duration, true, handler, this, args);
        m_AddRealTimerList.Add(timer);

        return timer;
    }

    private Timer Internal_AddFixedTimer(string key, TIMER_MODE mode, float duration, TimerManagerHandler handler)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }

        if (duration < 0)
        {
            return null;
        }

        Timer timer = new Timer(key, mode, duration, false, handler, this);
        m_AddFixedTimerList.Add(timer);

        return timer;
    }
    
    private Timer Internal_AddFixedTimer(string key, TIMER_MODE mode, float duration, TimerManagerHandlerArgs handler, params object[] args)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }

        if (duration < 0)
        {
            return null;
        }

        Timer timer = new Timer(key, mode, duration, false, handler, this, args);
        m_AddFixedTimerList.Add(timer);

        return timer;
    }

    public class Timer
    {
        /// <summary>
        /// The first real-time step measures from construction, so time spent pending before the
        /// next Update counts toward the duration.
        /// </summary>
        public Timer(string name, TIMER_MODE mode, float duration, bool ignoreTime, TimerManagerHandler handler, TimerManager manager)
        {
            m_Name = name;
            m_Mode = mode;
            // Seconds are rounded to whole milliseconds: 1.5 gives 1500, and 0.0004 gives 0, which
            // fires on the first Run.
            m_duration = Mathf.RoundToInt(1000 * duration);
            m_IgnoreTimeScale = ignoreTime;
            m_TimerEvent = handler;
            m_Manger = manager;
            m_TimeLeft = Mathf.RoundToInt(1000 * duration);
            //时间统计变量初始化
            m_LastFrameRealTime = Time.realtimeSinceStartup;
		}

        public Timer(string name, TIMER_MODE mode, float duration, bool ignoreTime, TimerManagerHandlerArgs handler, TimerManager manager, params object[] args)
        {
            m_Name = name;
            m_Mode = mode;
            m_duration = Mathf.RoundToInt(1000 * duration);
            m_IgnoreTimeScale = ignoreTime;
            m_TimerArgsEvent = handler;
            m_Manger = manager;
            m_Args = args;
            m_TimeLeft = Mathf.RoundToInt(1000 * duration);
            //时间统计变量初始化
            m_LastFrameRealTime = Time.realtimeSinceStartup;
        }

        public string Name { get { return m_Name; } }

        /// <summary>
        /// A NORMAL timer that has fired is also held paused until its queued destroy is applied.
        /// </summary>
        public void Paused(bool isPause)
        {
            if (m_IsPaused && !isPause)
            {
                m_LastFrameRealTime = Time.realtimeSinceStartup;
            }
            m_IsPaused = isPause;
        }

        /// <summary>
        /// Scale multiplies each step's elapsed time: 2 makes the timer fire in half the time, and
        /// 0 freezes the countdown without pausing.
        /// </summary>
        public void SetScale(float scale)
        {
            m_Scale = scale;
        }

        /// <summary>
        /// For a multicast delegate, Target is the target of the last method in its invocation
        /// list.
        /// </summary>
        public object GetHandlerTarget()
        {
            if (m_TimerEvent != null)
            {
                return m_TimerEvent.Target;
            }
            if (m_TimerArgsEvent != null)
            {
                return m_TimerArgsEvent.Target;
            }

            return null;
        }

        public void Run()
        {
            if (m_IsPaused)
            {
                return;
            }

            // Fixed timers follow game time because FixedUpdate runs less often as Time.timeScale
            // drops. With fixedDeltaTime 0.02 and scale 1, each step subtracts 20 ms, so a 0.1 s
            // timer fires on its fifth FixedUpdate.
            m_TimeLeft -= Mathf.RoundToInt( 1000 * (m_IgnoreTimeScale ? Time.realtimeSinceStartup - m_LastFrameRealTime : Time.fixedDeltaTime) * m_Scale);
            
            // This is refreshed here and again on unpause, so a paused span is not counted as
            // elapsed for real-time timers.
            m_LastFrameRealTime = Time.realtimeSinceStartup;

            if (m_TimeLeft <= 0)
            {
                // Destroy is queued before the handler runs. A handler that re-adds the same key
                // keeps its new timer, because the queued destroy is applied before the pending
                // add.
                if (m_Mode == TIMER_MODE.NORMAL)
                {
                    m_IsPaused = true;
                    m_Manger.Destroy(m_Name);
                }
                else
                {
                    // Overshoot is dropped: a 100 ms real timer with 33 ms frames goes 67, 34, 1,
                    // -32, fires, then restarts at 100, not 68.
                    m_TimeLeft = m_duration;
                }

                // Only one delegate is set, chosen by the constructor; with a null handler the
                // timer fires without calling anything.
                if (m_TimerEvent != null)
                {
                    m_TimerEvent();
                }
                else if (m_TimerArgsEvent != null)
                {
                    m_TimerArgsEvent(m_Args);
                }
            }
        }

        private string m_Name;
        private TIMER_MODE m_Mode;
        /// <summary>
        /// Reload value in milliseconds for REPEAT; m_TimeLeft holds the remaining milliseconds and
        /// can go negative before firing.
        /// </summary>
        private int m_duration;
        private bool m_IsPaused = false;
        private int m_TimeLeft;
        private bool m_IgnoreTimeScale = false;
        private TimerManagerHandler m_TimerEvent;
        private TimerManagerHandlerArgs m_TimerArgsEvent;
        private TimerManager m_Manger;
        private object[] m_Args;
        /// <summary>
        /// Read only by real-time timers; fixed timers update it but never use it.
        /// </summary>
        private float m_LastFrameRealTime = 0f;
        private float m_Scale = 1f;
    }
}
