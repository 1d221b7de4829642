// Stand-in for UniShare's Weixin (WeChat share component): no WeChat app and no network here.
// Choice: a share answers at once with ESocketSuccess, through the callback the handler registers
// by taking this object as its child (its onMessageCallBack, reached with SendMessageUpwards), so
// the share job runs its success path (mask "ShareSuccess"). No reward depends on this answer.
using UnityEngine;

namespace UniShare
{
    public class Weixin : MonoBehaviour
    {
        private static Weixin m_Instance;

        public static Weixin instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new GameObject("Weixin").AddComponent<Weixin>();
                }
                return m_Instance;
            }
        }

        public void Share(string title, string content, string thumbImagePath, string url, WXScene scene)
        {
            Answer("text to " + scene);
        }

        public void ShareWithWebPage(string title, string content, string thumbImagePath, string url, WXScene scene)
        {
            Answer("web page " + url + " to " + scene);
        }

        public void ShareWithImage(string imagePath, WXScene scene)
        {
            Answer("image " + imagePath + " to " + scene);
        }

        private void Answer(string description)
        {
            ResponseResult result = new ResponseResult();
            result.returnType = ReturnType.ESocketSuccess;
            result.description = description;
            SendMessageUpwards("onMessageCallBack", result);
        }
    }
}
