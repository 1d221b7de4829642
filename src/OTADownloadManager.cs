/*
 * Downloads remote textures one at a time into ResourcesManager's in-memory cache and keeps a copy
 * on disk, so later runs read the file instead of the network. LoadOTATexture calls back at once
 * when the texture name is already cached; otherwise it queues a request and starts the OTARun
 * coroutine if that is idle. OTARun drains the queue and waits for each DownloadOTATexture
 * coroutine to finish before starting the next, stopping when the queue is empty. Awake must run
 * before Instance is used.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;

public class OTADownloadManager : MonoBehaviour
{
    #region Instance
    private static OTADownloadManager m_Instance = null;
    public static OTADownloadManager Instance
    {
        get
        {
            return m_Instance;
        }
    }
    #endregion

    private string m_DownloadURL;
    private string DownloadURL
    {
        get
        {
            if (string.IsNullOrEmpty(m_DownloadURL))
            {
                m_DownloadURL = Application.persistentDataPath + "/QuaberexRes";
            }
            return m_DownloadURL;
        }
    }

    void Awake()
    {
        // Instance stays null until this runs, and a later Awake on another instance replaces it.
        m_Instance = this;
    }

    private bool m_IsOTADownlodLanuch = false;
    IEnumerator OTARun()
    {
        while (m_IsOTADownlodLanuch)
        {
            if (m_OTADownloadHandleQueue.Count > 0)
            {
                OTADowanloadHandle handler = m_OTADownloadHandleQueue.Dequeue();
                yield return this.StartCoroutine(DownloadOTATexture(handler.url, handler.loadCallBack, handler.args));
            }
            else
            {
                // Clearing the flag ends the loop after the next frame and lets LoadOTATexture
                // start a new OTARun for requests queued after that.
                m_IsOTADownlodLanuch = false;
            }
            yield return null;
        }
    }

    struct OTADowanloadHandle
    {
        public string url;
        public LoadCallBack loadCallBack;
        public object[] args;
    };
    private Queue<OTADowanloadHandle> m_OTADownloadHandleQueue = new Queue<OTADowanloadHandle>();

    /// <summary>
    /// 下载，加载远端的Texture
    /// </summary>
    /// <param name="url"></param>
    /// <param name="loadHandler"></param>
    /// <param name="args"></param>
    public void LoadOTATexture(string url, LoadCallBack loadHandler, params object[] args)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        // The cache key is the file name without folder or extension, so a url ending in
        // /img/a.png and one ending in /b/a.jpg both map to a and share one entry.
        string resName = Path.GetFileNameWithoutExtension(url);
        if (ResourcesManager.Instance.IsExsitRes(resName))
        {
            if (loadHandler != null)
            {
                loadHandler(args);
            }
        }
        else
        {
            OTADowanloadHandle handle = new OTADowanloadHandle();
            handle.url = url;
            handle.loadCallBack = loadHandler;
            handle.args = args;

            m_OTADownloadHandleQueue.Enqueue(handle);
            if (!m_IsOTADownlodLanuch)
            {
                m_IsOTADownlodLanuch = true;
                this.StartCoroutine(OTARun());
            }
        }
    }

    IEnumerator DownloadOTATexture(string url, LoadCallBack loadHandler, params object[] args)
    {
        string resName = Path.GetFileNameWithoutExtension(url);
        // Checked again because an earlier queued request with the same name may have cached the
        // texture while this one waited.
        if (ResourcesManager.Instance.IsExsitRes(resName))
        {
            if (loadHandler != null) loadHandler(args);
            yield break;
        }
        
        bool needDownload = false;
        string savePath = DownloadURL + "/" + resName;
        FileInfo fileInfo = new FileInfo(savePath);
        if (fileInfo.Exists)
        {
            // The saved file has no extension, so when it is read back GetExtension below returns
            // empty and the texture is created as RGBA32.
            url = "File://" + savePath;
        }
        else if (!Directory.Exists(fileInfo.DirectoryName))
        {
            Directory.CreateDirectory(fileInfo.DirectoryName);
            needDownload = true;
        }
        else 
        {
            needDownload = true;    
        }

        WWW www = new WWW(url);
        
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            Texture2D tex = null;
            string fileExtension = Path.GetExtension(url);
            if (fileExtension == ".jpg")
            {
                tex = new Texture2D(2, 2, TextureFormat.RGB24, false);
            }
            else
            {
                tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
            }
            tex.LoadImage(www.bytes);
            // Only network downloads are written; a file read from disk is not written again.
            if (needDownload)
            {
                File.WriteAllBytes(savePath, www.bytes);
            }
            ResourcesManager.Instance.CacheResources(resName, tex);

            yield return null;
            
            if (loadHandler != null) loadHandler(args);
        }
        else
        {
            Debuger.LogWarning("DownloadOTATexture: " + url + " : " + www.error);
        }
    }
}
