/*
 * Plays background music and 2D and 3D sound effects, and manages the scene's single AudioListener
 * through a lazily created shared instance. Music always goes through the AudioSource on
 * GameMain's object. Effects go to an AudioSource that GetAudioSource fetches or adds on whatever
 * Transform is given. A '2DAudioHandler' object, created on demand, is parented under the listener
 * so that 2D effects play at the listener's position. When the handler is missing, 2D calls fall
 * back to the UI camera's transform. Music and effect calls return early when the matching player
 * preference reads 0.
 */
using UnityEngine;



#region 音频管理器
/// <summary>
/// 音频管理器
/// </summary>
public class AudioManager
{
    #region 构造
    public AudioManager() { }
    #endregion

    #region 单例实现
    /// <summary>
    /// Created on the first read of Instance and kept for the rest of the run. Nothing resets it.
    /// </summary>
    private static AudioManager m_Instance = null;
    public static AudioManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new AudioManager();
            }

            return m_Instance;
        }
    }
    #endregion

    #region 成员
    /// <summary>
    /// Null until AddListener or CreateListener runs. Unity's null check also reads true after the
    /// object is destroyed, and those two methods then build a new one.
    /// </summary>
    private Transform m_2DAudioHandler;
    #endregion

    #region 功能

    /// <summary>
    /// 给玩家添加监听器
    /// </summary>
    /// <param name="obj"></param>
    public void AddListener(GameObject obj)
    {
        // A null target logs and returns before any listener is removed.
        if (obj == null)
        {
            Debuger.LogError("Error: add listener failed...");
            return;
        }

        // Every other AudioListener in the scene is destroyed first, because Unity expects only one
        // active listener.
        DestroyAudioListener(obj.GetComponent<AudioListener>());

        // The handler is created once and reused. Later calls only move it under the new target.
        if (m_2DAudioHandler == null)
        {
            m_2DAudioHandler = new GameObject("2DAudioHandler").transform;
        }

        if (m_2DAudioHandler != null)
        {
            // Parenting at local zero keeps 2D effects at the listener's position as it moves.
            m_2DAudioHandler.transform.parent = obj.transform;
            m_2DAudioHandler.transform.localPosition = Vector3.zero;
        }

        AudioListener tmp = obj.GetComponent<AudioListener>();
        // A listener already on the target was kept by the destroy step above and is reused. A
        // component is added only when the target has none.
        if (tmp == null)
        {
            obj.AddComponent<AudioListener>();
        }
    }

    /// <summary>
    /// Unparents the handler so that it is not destroyed along with the listener's object. It stays
    /// in the scene at its current world position.
    /// </summary>
    public void DeAttachListener()
    {
        if (m_2DAudioHandler != null)
        {
            m_2DAudioHandler.transform.parent = null;
        }
    }

    /// <summary>
    /// 经常变换2D 监听器峰销毁原有监听器
    /// </summary>
    /// <returns></returns>
    public AudioListener CreateListener()
    {
        // All listeners are removed with none kept, and the new object named AudioListener becomes
        // the only listener and takes the handler.
        DestroyAudioListener();
        GameObject obj = new GameObject("AudioListener");

        if (m_2DAudioHandler == null)
        {
            m_2DAudioHandler = new GameObject("2DAudioHandler").transform;
        }
        m_2DAudioHandler.transform.parent = obj.transform;
        m_2DAudioHandler.transform.localPosition = Vector3.zero;

        return obj.AddComponent<AudioListener>();
    }
    /// <summary>
    /// 销毁监听器
    /// </summary>
    private void DestroyAudioListener()
    {
        DestroyAudioListener(null);
    }

    /// <summary>
    /// Destroys the AudioListener component on every object except keep. Passing null keeps none.
    /// Only the components are destroyed; their GameObjects stay.
    /// </summary>
    private void DestroyAudioListener(AudioListener keep)
    {
        AudioListener[] obj = MonoBehaviour.FindObjectsOfType(typeof(AudioListener)) as AudioListener[];
        if (obj != null && obj.Length > 0)
        {
            for (int i = 0; i < obj.Length; i++)
            {
                if (obj[i] != keep)
                {
                    MonoBehaviour.Destroy(obj[i]);
                }
            }
        }
    }

    /// <summary>
    /// 播放背景音乐(如果是相同的不替换)
    /// </summary>
    /// <param name="musicName">背景音乐的名称</param>
    public void PlayMusicIfDifferent(string musicName,float volume)
    {
        // A stored music setting of 0 skips loading and playback.
        if (PlayerPrefsManager.Instance.GetMusic() == 0)
        {
            return;
        }

        if (string.IsNullOrEmpty(musicName))
        {
            return;
        }

        AudioSource source = GetAudioSource(GameMain.Instance.transform);
        // The track is replaced only when a clip is already assigned and its name differs. When
        // the source has no clip yet, nothing starts.
        if (source != null && source.clip != null && source.clip.name != musicName)
        {
            source.loop = true;
            source.volume = volume;
            source.clip = ResourcesManager.Instance.LoadAudio(musicName);
            source.Play();
        }
    }


    public void PlayMusicIfDifferent(string musicName)
    {
        PlayMusicIfDifferent(musicName, 1f);
    }
    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="musicName">背景音乐的名称</param>
    public void PlayMusic(string musicName)
    {
        PlayMusic(musicName, 1f);
    }
    public void PlayMusic(string musicName,float volume)
    {
        if (PlayerPrefsManager.Instance.GetMusic() == 0)
        {
            return;
        }

        if (string.IsNullOrEmpty(musicName))
        {
            return;
        }

        // The track always restarts from the beginning, even when the same one is already playing.
        // Music loops at the given volume.
        AudioSource source = GetAudioSource(GameMain.Instance.transform);
        if (source != null)
        {
            source.loop = true;
            source.volume = volume;
            source.clip = ResourcesManager.Instance.LoadAudio(musicName);
            source.Play();
        }
    }

    /// <summary>
    /// 静音背景音乐
    /// </summary>
    /// <param name="isMute"></param>
    public void MuteMusic(bool isMute)
    {
        // Muting keeps the source playing silently, so unmuting resumes at the current position. A
        // source is added if none exists yet.
        AudioSource source = GetAudioSource(GameMain.Instance.transform);
        if (source != null)
        {
            source.mute = isMute;
        }
    }

    /// <summary>
    /// 暂停背景音乐
    /// </summary>
    public void StopMusic()
    {
        // Stop rewinds, so a later Play starts from the beginning.
        AudioSource source = GetAudioSource(GameMain.Instance.transform);
        if (source != null)
        {
            source.Stop();
        }
    }



    public void PlayBlockSound(string soundName, Transform trans)
    {
        if (PlayerPrefsManager.Instance.GetSound() == 0)
        {
            return;
        }

        if (string.IsNullOrEmpty(soundName))
        {
            return;
        }

        AudioSource source = GetAudioSource(trans);

        if (source != null)
        {
            // A sound already playing on this transform is not interrupted; the call is dropped,
            // not queued. The clip becomes the source's main clip, so Stop3DSound can match it by
            // name.
            if (!source.isPlaying)
            {
                AudioClip clip = ResourcesManager.Instance.LoadAudio(soundName);
                if (clip == null)
                {
                    return;
                }
                source.playOnAwake = false;
                source.loop = false;
                source.volume = 1;
                source.clip = clip;
                source.Play();
            }
        }


    }

    /// <summary>
    /// 播放2D的音效
    /// </summary>
    /// <param name="soundName"></param>
    public void Play2DSound(string soundName)
    {
        // With no handler set up through this class, 2D effects play from the UI camera's
        // transform.
        if (m_2DAudioHandler != null)
        {
            Play2DSound(soundName, m_2DAudioHandler, 1, false);
        }
        else
        {
            Play2DSound(soundName, UICamera.mainCamera.transform, 1, false);
        }
    }

    public void PlayLoop2DSound(string soundName)
    {
        if (m_2DAudioHandler != null)
        {
            Play2DSound(soundName, m_2DAudioHandler, 1, true);
        }
        else
        {
            Play2DSound(soundName, UICamera.mainCamera.transform, 1, true);
        }
    }

    /// <summary>
    /// 获取音效长度
    /// </summary>
    /// <param name="soundName">音效文件名称</param>
    public float GetSoundLength(string soundName)
    {
        // The clip is loaded only to read its length. An empty name or a clip that fails to load
        // returns 0; a 2.5-second clip returns 2.5.
        if (string.IsNullOrEmpty(soundName))
        {
            return 0.0f;
        }

        AudioClip clip = ResourcesManager.Instance.LoadAudio(soundName);
        if (null == clip)
        {
            return 0.0f;
        }
        else
            return clip.length;
    }

    public void Play2DSound(string soundName, Transform trans, float volume, bool isLoop)
    {
        if (PlayerPrefsManager.Instance.GetSound() == 0)
        {
            return;
        }

        if (string.IsNullOrEmpty(soundName))
        {
            return;
        }

        AudioSource source = GetAudioSource(trans);
        if (source != null)
        {
            AudioClip clip = ResourcesManager.Instance.LoadAudio(soundName);
            if (clip == null)
            {
                return;
            }
            source.playOnAwake = false;
            // A looping sound becomes the source's main clip and replaces any loop already on it,
            // so a transform plays one loop at a time. One-shots overlay at the source's current
            // volume and leave clip and volume unchanged.
            if (isLoop)
            {
                source.volume = volume;
                source.loop = true;
                source.clip = clip;
                source.Play();
            }
            else
            {
                source.PlayOneShot(clip);
            }

        }
    }

    /// <summary>
    /// 播放3D的音效
    /// </summary>
    /// <param name="soundName"></param>
    /// <param name="trans"></param>
    public void Play3DSound(string soundName, Transform trans)
    {
        Play3DSound(soundName, trans, 1, false);
    }

    public void PlayLoop3DSound(string soundName, Transform trans)
    {
        Play3DSound(soundName, trans, 1, true);
    }

    public void Play3DSound(string soundName, Transform trans, float volume, bool isLoop)
    {
        if (PlayerPrefsManager.Instance.GetSound() == 0)
        {
            return;
        }

        if (string.IsNullOrEmpty(soundName))
        {
            return;
        }

        AudioSource source = GetAudioSource(trans);
        if (source != null)
        {
            AudioClip clip = ResourcesManager.Instance.LoadAudio(soundName);
            if (clip == null)
            {
                return;
            }
            source.playOnAwake = false;
            // Attenuation range: full volume within 6 units and no further drop beyond 15.
            source.minDistance = 6;
            source.maxDistance = 15;
            // The volume is set before the branch, so it scales one-shots as well.
            source.volume = volume;
            if (isLoop)
            {
                source.loop = isLoop;
                source.clip = clip;
                source.Play();
            }
            else
            {
                source.PlayOneShot(clip);
            }

        }
    }

    /// <summary>
    /// 暂停播放2D音效
    /// </summary>
    public void Stop2DSound()
    {
        // Stops whatever clip is the main clip on the 2D source, looping or not.
        Transform tmp = m_2DAudioHandler;

        if (tmp == null)
        {
            tmp = UICamera.mainCamera.transform;
        }

        AudioSource source = GetAudioSource(tmp);
        if (source != null)
        {
            source.Stop();
        }
    }

    /// <summary>
    /// 暂停播放指定音效
    /// </summary>
    /// <param name="soundName">音效文件名称</param>
    public void StopLoop2DSound(string soundName)
    {
        Transform tmp = m_2DAudioHandler;
        if (tmp == null)
        {
            tmp = UICamera.mainCamera.transform;
        }
        AudioSource source = GetAudioSource(tmp);
        if (source != null)
        {
            // Stops only when the named clip is the source's main clip. One-shots never become the
            // main clip, so they are not matched.
            if (source.clip != null && source.clip.name == soundName)
            {
                source.Stop();
            }
        }
    }

    /// <summary>
    /// 暂停播放指定音效
    /// </summary>
    /// <param name="soundName">音效文件名称</param>
    public void Stop3DSound(string soundName, Transform trans)
    {
        AudioSource source = GetAudioSource(trans);
        if (source != null)
        {
            // The same name match as the 2D case, applied to the source on the given transform.
            if (source.clip != null && source.clip.name == soundName)
            {
                source.Stop();
            }
        }
    }

    /// <summary>
    /// 设置音量
    /// </summary>
    /// <param name="percent">0-1Float值</param>
    public void SetVolume(float percent)
    {
        // AudioListener.volume is global and scales every source in the scene. The summary gives 0
        // to 1 as its range.
        AudioListener.volume = percent;
    }

    /// <summary>
    /// 得到当前音量
    /// </summary>
    /// <returns></returns>
    public float GetVolume()
    {
        return AudioListener.volume;
    }
    /// <summary>
    /// 得到发射源AudioSource
    /// </summary>
    /// <param name="speaker"></param>
    /// <returns></returns>
    private AudioSource GetAudioSource(Transform speaker)
    {
        // Returns the existing AudioSource or adds one, so repeated calls on one transform share a
        // single source. A null transform yields null, and callers then do nothing.
        if (speaker == null)
        {
            return null;
        }
        AudioSource source = speaker.GetComponent<AudioSource>();

        if (source != null)
        {
            return source;
        }
        return speaker.gameObject.AddComponent<AudioSource>();
    }
    #endregion
}
#endregion
