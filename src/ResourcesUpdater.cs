using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

public delegate void UpdateStateDelegate();
/// <summary>
/// Error handlers receive the updater's nested error state, not an exception.
/// </summary>
public delegate void UpdateErrorDelegate(ResourcesUpdater.ErrorState errorState);

/// <summary>
/// Keeps the game's resource files in a writable folder and brings them up to the server's set.
/// Local folder: Application.persistentDataPath + "/Res". Packaged copy, moved there on the first
/// run: Application.streamingAssetsPath + "/Res". Server: GET ResUrl + "/ResVersionList.txt", then
/// GET ResUrl + "/" + path for each changed file.
/// ResVersionList.txt (same format in all three places, UTF-8): one line per file,
/// "path|md5|size", path relative to the folder with '/', md5 the hex of the file's bytes, size in
/// bytes; blank lines are skipped. The list is written after the files, so a folder with a list
/// is complete. Local files the server list no longer names are deleted.
/// </summary>
public class ResourcesUpdater : MonoBehaviour
{
    public enum ResState
    {
        NeedMove,       // 首次运行，拷贝包内资源
        NeedUpdate,     // 有新资源，UpdateTotalSize 为大小
        NoNeedUpdate,
        Update,         // 资源已是最新，可继续
    }

    public enum ErrorState
    {
        ServerRVLError,
        LocalRVLError,
        WriteFileError,
        DeleteFileError,
        FileMD5InValid,
        NetError,
    }

    private const string RES_VERSION_LIST = "ResVersionList.txt";

    public event UpdateStateDelegate MoveResFinishedEvent;
    public event CheckUpdateDelegate CheckUpdateEvent;
    public event UpdateStateDelegate OnUpdatingEvent;
    public event UpdateErrorDelegate UpdateErrorEvent;

    private string m_ResServerUrl;
    private string m_ServerListText;
    // Entries are the split lines: [path, md5, size].
    private List<string[]> m_UpdateList = new List<string[]>();
    private List<string> m_DeleteList = new List<string>();
    private long m_UpdatedBytes;
    private long m_TotalBytes;

    /// <summary>
    /// KB, rounded up.
    /// </summary>
    public int UpdatedSize
    {
        get { return (int)((m_UpdatedBytes + 1023) / 1024); }
    }

    public int UpdateTotalSize
    {
        get { return (int)((m_TotalBytes + 1023) / 1024); }
    }

    private string LocalPath
    {
        get { return Application.persistentDataPath + "/Res"; }
    }

    public void SetResServerUrl(string url)
    {
        m_ResServerUrl = url.TrimEnd('/');
    }

    /// <summary>
    /// Copies the packaged files on the first run, then always ends with MoveResFinishedEvent
    /// unless an error is raised.
    /// </summary>
    public void PrepareResource()
    {
        if (!File.Exists(LocalPath + "/" + RES_VERSION_LIST))
        {
            RaiseCheckUpdate(ResState.NeedMove);
            string packagePath = Application.streamingAssetsPath + "/Res";
            string listText = ReadText(packagePath + "/" + RES_VERSION_LIST);
            Dictionary<string, string[]> packageList = ParseList(listText);
            if (packageList == null)
            {
                RaiseError(ErrorState.LocalRVLError);
                return;
            }

            foreach (string path in packageList.Keys)
            {
                if (!File.Exists(packagePath + "/" + path))
                {
                    RaiseError(ErrorState.LocalRVLError);
                    return;
                }
                if (!WriteFile(path, File.ReadAllBytes(packagePath + "/" + path)))
                {
                    RaiseError(ErrorState.WriteFileError);
                    return;
                }
            }
            if (!WriteFile(RES_VERSION_LIST, Encoding.UTF8.GetBytes(listText)))
            {
                RaiseError(ErrorState.WriteFileError);
                return;
            }
        }

        if (MoveResFinishedEvent != null)
        {
            MoveResFinishedEvent();
        }
    }

    public void CheckUpdater()
    {
        StartCoroutine(CheckUpdaterRoutine());
    }

    /// <summary>
    /// Downloads only after the player agrees to the size shown on NeedUpdate.
    /// </summary>
    public void StartUpdate()
    {
        StartCoroutine(UpdateRoutine());
    }

    /// <summary>
    /// Files whose md5 differs from the local list, or that it lacks, are to be downloaded.
    /// With none, NoNeedUpdate is followed at once by Update.
    /// </summary>
    IEnumerator CheckUpdaterRoutine()
    {
        Dictionary<string, string[]> localList = ParseList(ReadText(LocalPath + "/" + RES_VERSION_LIST));
        if (localList == null)
        {
            RaiseError(ErrorState.LocalRVLError);
            yield break;
        }

        WWW www = new WWW(m_ResServerUrl + "/" + RES_VERSION_LIST);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debuger.LogWarning("ResourcesUpdater: " + www.error + " :" + m_ResServerUrl);
            RaiseError(ErrorState.NetError);
            yield break;
        }
        m_ServerListText = www.text;
        Dictionary<string, string[]> serverList = ParseList(m_ServerListText);
        if (serverList == null)
        {
            RaiseError(ErrorState.ServerRVLError);
            yield break;
        }

        m_UpdateList.Clear();
        m_DeleteList.Clear();
        m_UpdatedBytes = 0;
        m_TotalBytes = 0;
        foreach (string[] entry in serverList.Values)
        {
            string[] localEntry;
            if (!localList.TryGetValue(entry[0], out localEntry) || localEntry[1].ToLower() != entry[1].ToLower())
            {
                m_UpdateList.Add(entry);
                m_TotalBytes += long.Parse(entry[2]);
            }
        }
        foreach (string path in localList.Keys)
        {
            if (!serverList.ContainsKey(path))
            {
                m_DeleteList.Add(path);
            }
        }

        if (m_UpdateList.Count > 0)
        {
            RaiseCheckUpdate(ResState.NeedUpdate);
        }
        else
        {
            RaiseCheckUpdate(ResState.NoNeedUpdate);
            FinishUpdate();
        }
    }

    IEnumerator UpdateRoutine()
    {
        for (int i = 0; i < m_UpdateList.Count; i++)
        {
            string[] entry = m_UpdateList[i];
            WWW www = new WWW(m_ResServerUrl + "/" + entry[0]);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debuger.LogWarning("ResourcesUpdater: " + www.error + " :" + entry[0]);
                RaiseError(ErrorState.NetError);
                yield break;
            }
            byte[] bytes = www.bytes;
            if (GetMD5(bytes) != entry[1].ToLower())
            {
                RaiseError(ErrorState.FileMD5InValid);
                yield break;
            }
            if (!WriteFile(entry[0], bytes))
            {
                RaiseError(ErrorState.WriteFileError);
                yield break;
            }
            m_UpdatedBytes += bytes.Length;
            if (OnUpdatingEvent != null)
            {
                OnUpdatingEvent();
            }
        }
        FinishUpdate();
    }

    /// <summary>
    /// Deletes what the server dropped and saves its list; the list is saved only now, so an
    /// interrupted update is checked again in full.
    /// </summary>
    void FinishUpdate()
    {
        for (int i = 0; i < m_DeleteList.Count; i++)
        {
            string file = LocalPath + "/" + m_DeleteList[i];
            try
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            catch (Exception e)
            {
                Debuger.LogWarning("ResourcesUpdater: " + e.Message);
                RaiseError(ErrorState.DeleteFileError);
                return;
            }
        }
        if (!WriteFile(RES_VERSION_LIST, Encoding.UTF8.GetBytes(m_ServerListText)))
        {
            RaiseError(ErrorState.WriteFileError);
            return;
        }
        RaiseCheckUpdate(ResState.Update);
    }

    /// <summary>
    /// Null when the text is missing or a line is not "path|md5|size".
    /// </summary>
    Dictionary<string, string[]> ParseList(string text)
    {
        if (text == null)
        {
            return null;
        }

        Dictionary<string, string[]> list = new Dictionary<string, string[]>();
        string[] lines = text.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i].Trim();
            if (line.Length == 0)
            {
                continue;
            }
            string[] fields = line.Split('|');
            long size;
            if (fields.Length != 3 || fields[0].Length == 0 || !long.TryParse(fields[2], out size))
            {
                return null;
            }
            list[fields[0]] = fields;
        }
        return list;
    }

    string ReadText(string file)
    {
        return File.Exists(file) ? File.ReadAllText(file) : null;
    }

    bool WriteFile(string path, byte[] bytes)
    {
        string file = LocalPath + "/" + path;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, bytes);
            return true;
        }
        catch (Exception e)
        {
            Debuger.LogWarning("ResourcesUpdater: " + e.Message);
            return false;
        }
    }

    string GetMD5(byte[] bytes)
    {
        using (MD5 md5 = MD5.Create())
        {
            return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", string.Empty).ToLower();
        }
    }

    void RaiseCheckUpdate(ResState state)
    {
        if (CheckUpdateEvent != null)
        {
            CheckUpdateEvent(state);
        }
    }

    void RaiseError(ErrorState errorState)
    {
        Debuger.LogWarning("ResourcesUpdater: error@" + errorState);
        if (UpdateErrorEvent != null)
        {
            UpdateErrorEvent(errorState);
        }
    }
}
