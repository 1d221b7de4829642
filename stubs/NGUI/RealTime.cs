// Stand-in for NGUI's RealTime: time since start-up, unaffected by the time scale.
using UnityEngine;

public static class RealTime
{
    public static float time
    {
        get { return Time.realtimeSinceStartup; }
    }
}
