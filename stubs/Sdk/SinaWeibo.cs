// Stand-in for UniShare's SinaWeibo (Weibo share component): no Weibo account and no network here.
// Choice: Authorize binds at once (there is no sign-in service to ask), and a share then answers
// at once with ESocketSuccess through OnCallBack, so the share job runs its success path (mask
// "ShareSuccess"). The first tap binds, the next one shares. No reward depends on this answer.
using System;
using UnityEngine;

namespace UniShare
{
    public class SinaWeibo : MonoBehaviour
    {
        private static SinaWeibo m_Instance;
        private bool m_IsBinded;

        public event Action<ResponseResult> OnCallBack;

        public static SinaWeibo instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new GameObject("SinaWeibo").AddComponent<SinaWeibo>();
                }
                return m_Instance;
            }
        }

        public bool IsBinded
        {
            get { return m_IsBinded; }
        }

        public void Authorize()
        {
            m_IsBinded = true;
        }

        public void Share(string content)
        {
            ResponseResult result = new ResponseResult();
            result.returnType = ReturnType.ESocketSuccess;
            result.description = content;
            if (OnCallBack != null)
            {
                OnCallBack(result);
            }
        }
    }
}
