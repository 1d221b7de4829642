/*
 * Shows floating text messages from the logic layer using a fixed pool of label groups. PopFloat
 * events queue strings and switch on NeedUpdate. Update starts at most one float once more than
 * 0.4 seconds of real time have passed since the last one. A group whose tween finishes is hidden
 * and returned to the pool, and the view hides once every group is back. Strings wait in the queue
 * while every group is busy.
 */
using System.Collections.Generic;
using UnityEngine;

///用来接收逻辑层广播过来的飘字，统一控制飘字的显示及个数
public class FloatPopView : IView
{
    public class LblContent : IGroup
    {
        private UILabel m_lblContent;
        private UIPlayTween m_Tweener;
        private FloatPopView m_parent;

		protected override void Init (IControlContiner ownerContainer)
		{
            m_parent = ownerContainer as FloatPopView;
            m_lblContent = m_UIGameObj.GetComponent<UILabel>();
            m_Tweener = m_UIGameObj.GetComponent<UIPlayTween>();
            // When the tween finishes, this group returns itself to the parent's pool through
            // FloatFinished.
            EventDelegate.Add(m_Tweener.onFinished, OnFloatFinished);
		}

        private void OnFloatFinished()
        {
            m_parent.FloatFinished(this);
        }

        public void SetText(string text)
        {
            m_lblContent.text = text;
            m_Tweener.Play(true);
        }
    }

    private Queue<LblContent> m_lblContentQueue;//可飘字队列
    private Queue<string> m_stringQueue = null;//缓存字

    private float m_LastFloatTime;
    /// <summary>
    /// Sets the pool size: Init looks up children LabContent1 to LabContent5, and FloatFinished
    /// compares against this count.
    /// </summary>
    private int m_contentCount = 5;

    protected override void Init()
    {
        m_Layer = UILayer.Top;
        m_StackMode = StackMode.Overlay;

        m_lblContentQueue = new Queue<LblContent>();
        m_stringQueue = new Queue<string>();

        for (int i = 1; i <= m_contentCount; i++)
        {
            GameObject go = this.GetChild("LabContent" + i);
            LblContent flabel = new LblContent();
            flabel.InitGroup(this, go);
            m_lblContentQueue.Enqueue(flabel);
        }
    }

    public override void OnReceiveLogicEvent(EventPackage package)
    {
        if (package.EventType == LogicEventType.PopFloat)
        {
            m_stringQueue.Enqueue(package.EventObject[0].ToString());
            NeedUpdate = true;
        }
    }

    public override void Update()
    {
        // Update switches itself off once no strings are pending.
        if (m_stringQueue.Count == 0)
        {
            NeedUpdate = false;
            return;
        }

        // Example: three strings arriving together start about 0.4 s apart, provided free groups
        // remain.
        if (RealTime.time - m_LastFloatTime > 0.4f)
        {
            ShowNextFloat();
        }
    }

    private void ShowNextFloat()
    {
        if (m_stringQueue.Count == 0)
        {
            return;
        }

        if (m_lblContentQueue.Count == 0)
        {
            return;
        }

        m_LastFloatTime = RealTime.time;
        LblContent flabel = m_lblContentQueue.Dequeue();
        flabel.Show();
        flabel.SetText(m_stringQueue.Dequeue());
    }

    public void FloatFinished(LblContent flabel)
    {
        flabel.Hide();

        m_lblContentQueue.Enqueue(flabel);

        if (m_lblContentQueue.Count == m_contentCount)
        {
            Hide();
        }
    }

    public override EscapeState OnEscape()
    {
        return EscapeState.Hide;
    }
}
