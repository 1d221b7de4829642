// Stand-in for Unity's AndroidJavaObject: there is no Android here, so a call answers the default value, but for
// those the phone's plug-ins answer with a message to a game object on a later frame: the photo crop saves a blank
// picture, the location reads persistentDataPath/location.json (no file: no fix, no answer), a QQ share succeeds.
using System;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal string m_className;

        internal AndroidJavaObject()
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            switch (m_className + "." + methodName)
            {
                case "com.qt.unityPlugin.DCIM.HeadImgManage.GetPhoto":
                    string picture = Path.Combine(Application.persistentDataPath, args[1] + ".png");
                    File.WriteAllBytes(picture, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg=="));
                    Answer("QuaberexSDKHandler", "OnCropPhotoSucc", picture);
                    break;
                case "com.location.BaiduMapLocation.startLocation":
                    string location = Path.Combine(Application.persistentDataPath, "location.json");
                    if (File.Exists(location))
                    {
                        Answer("QuaberexSDKHandler", "BaiduLocationCallback", File.ReadAllText(location));
                    }
                    break;
                case "com.qt.unityPlugin.shareqq.QQShareManager.ShareWebPage":
                case "com.qt.unityPlugin.shareqq.QQShareManager.ShareWebPageToQZone":
                    Answer("UniShareSdkHandler", "QQShareCallback", "onComplete");
                    break;
            }
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            return default(T);
        }

        public void Dispose()
        {
        }

        private static void Answer(string objectName, string methodName, string message)
        {
            PlayerHost.s_pluginMessages.Add(new string[] { objectName, methodName, message });
        }
    }
}
