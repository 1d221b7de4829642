using UnityEngine;

/// <summary>
/// SDK environment options: None, or the SyncLoginCer mode.
/// </summary>
public enum SDK_ENVIRONMENT
{
    None,
    SyncLoginCer,
}
