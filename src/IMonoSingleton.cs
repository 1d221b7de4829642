/*
 * A generic MonoBehaviour singleton. Instance returns the T already in the scene, or creates one
 * on a new persistent GameObject named after the type. Each closed type T has its own static
 * instance and quit flag. Once the instance is destroyed or the application quits, the flag stays
 * set and Instance returns null for the rest of the run.
 */
using UnityEngine;

#region IMonoSingleton
/// <summary>
/// C# Singleton
/// public static Instance
/// compatible with MonoBehaviour
/// </summary>
public class IMonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    # region singleton implement

    private static T m_Instance;
    private static bool m_IsApplicationQuitting = false;

    public static T Instance
    {
        get
        {
            if (m_IsApplicationQuitting)
            {
                return null;
            }
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType(typeof(T)) as T;
            }

            if (m_Instance == null)
            {
                m_Instance = new GameObject().AddComponent<T>();
                // Only a created instance is made persistent here. One found in the scene keeps
                // its own lifetime.
                DontDestroyOnLoad(m_Instance);
                m_Instance.gameObject.name = m_Instance.GetType().Name;
            }
            return m_Instance;
        }
    }

    public static bool HasInstance
    {
        get { return !IsDestroyed; }
    }
    public static bool IsDestroyed
    {
        get
        {
            if (m_Instance == null)
            {
                return true;
            }
            return false;
        }
    }

    protected virtual void OnDestroy()
    {
        m_Instance = null;
        m_IsApplicationQuitting = true;
    }

    protected virtual void OnApplicationQuit()
    {
        // release reference on exit
        m_Instance = null;
        m_IsApplicationQuitting = true;
    }

    #endregion
}

#endregion
