using UnityEngine;

/// <summary>
/// Debug overlay added at start. Nothing is drawn here: log lines already reach the console
/// through Debuger.
/// </summary>
public class DebugBox : MonoBehaviour
{
}
