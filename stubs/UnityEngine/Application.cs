// Stand-in for Unity's Application: folders from PlayerHost; Quit ends the player's loop.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        public static bool isPlaying
        {
            get { return true; }
        }

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(PlayerHost.PersistentDataPath);
                return PlayerHost.PersistentDataPath;
            }
        }

        public static string streamingAssetsPath
        {
            get { return PlayerHost.StreamingAssetsPath; }
        }

        public static void Quit()
        {
            PlayerHost.QuitRequested = true;
        }

        /// <summary>
        /// Unity opens the URL in a browser and CaptureScreenshot writes a PNG; here both only log.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void CaptureScreenshot(string filename)
        {
            Debug.Log("Application.CaptureScreenshot: " + filename + " (no screen to capture)");
        }
    }
}
